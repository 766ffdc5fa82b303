/*
 * Builds the category-comparison report view model from a service response that carries income and
 * spending categories for two periods. CreateFromResponse picks either the income lists or the
 * spending lists. It pairs categories by id across both periods and turns each pair into a chart
 * entry with raw totals, formatted totals and their difference. When the response is missing or
 * flagged with errors, it falls back to CreateWithError. That method starts from CreateEmpty's
 * placeholder, which has an empty series and a localized message.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers.Models;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Logging;
using static System.Math;

namespace TorteZa.Core.ViewModels;

public class InformeFinanzasComparativaCategoriasViewModel : InformeFinanzasBaseViewModel
{
    private MisFinanzasTipoSerieEnum _tipoSerie = MisFinanzasTipoSerieEnum.Gastos;
    private CharSerieCategoriasComparativaPfm _serie;
    private MvxCommand<ChartCategoriaComparativaPfm> _seleccionarCategoriaCommand;

    public InformeFinanzasComparativaCategoriasViewModel()
    {
        this.TipoInforme = TipoInformePfm.ComparativaCategorias;
    }

    public MisFinanzasTipoSerieEnum TipoSerie
    {
        get => _tipoSerie;
        set => SetProperty(ref _tipoSerie, value);
    }
    
    public CharSerieCategoriasComparativaPfm Serie
    {
        get => _serie;
        set => SetProperty(ref _serie, value);
    }

    public MvxCommand<ChartCategoriaComparativaPfm> SeleccionarCategoriaCommand
    {
        get => _seleccionarCategoriaCommand;
        set => SetProperty(ref _seleccionarCategoriaCommand, value);
    }
    
    /// <summary>
    /// Returns a report with HasErrors set and an empty, non-null Valores list, so the view can
    /// render it without null checks.
    /// </summary>
    internal static InformeFinanzasComparativaCategoriasViewModel CreateEmpty()
    {
        var vm = new InformeFinanzasComparativaCategoriasViewModel()
        {
            TipoInforme = TipoInformePfm.ComparativaCategorias,
            TipoSerie = MisFinanzasTipoSerieEnum.Gastos,
            HasErrors = true,
            ErrorMessage = new BaseLocatizationViewModel().GetLocalizedSharedText("MisFinanzasInformeSinDatos"),
            Serie = new CharSerieCategoriasComparativaPfm()
            {
                Valores = new List<ChartCategoriaComparativaPfm>()
            }
        };
        return vm;
    }
    
    internal static InformeFinanzasComparativaCategoriasViewModel CreateWithError(Exception error)
    {
        return CreateWithError(error.Message);
    }

    /// <summary>
    /// Builds on CreateEmpty and replaces its message with the localized text for the access-error
    /// key.
    /// </summary>
    internal static InformeFinanzasComparativaCategoriasViewModel CreateWithError(string error)
    {
        var vm = CreateEmpty();
        vm.HasErrors = true;
        vm.ErrorMessage = vm.GetLocalizedSharedText("ErrorAccesoPFM");
        return vm;
    }
    
    internal static InformeFinanzasComparativaCategoriasViewModel CreateFromResponse(ComparativaIngresosGastosCategoriasResponse response, MisFinanzasTipoSerieEnum tipoSerie)
    {
        // Both periods are required. A null response is handled by passing a null error text on.
        if (response == null || response.HasErrors || response.IngresosGastosCategorias1 == null || response.IngresosGastosCategorias2 == null)
        {
            return CreateWithError(response?.ErrorString);
        }
        
        var divisa = "€";
        IEnumerable<CategoriaFinanzas> cats1 = null;
        IEnumerable<CategoriaFinanzas> cats2 = null;
        switch (tipoSerie)
        {
            case MisFinanzasTipoSerieEnum.Ingresos:
                cats1 = response.IngresosGastosCategorias1.CategoriasIngresos;
                cats2 = response.IngresosGastosCategorias2.CategoriasIngresos;
                break;
            case MisFinanzasTipoSerieEnum.Gastos:
                cats1 = response.IngresosGastosCategorias1.CategoriasGastos;
                cats2 = response.IngresosGastosCategorias2.CategoriasGastos;
                break;
        }
        
        // Inner join on IdCategoria, so a category present in only one period is dropped. Pairs
        // where both nets are zero are then filtered out. For example, 0 and 0 is removed, but 0
        // and -30 stays.
        var res = cats1.Join(cats2, valor => valor.IdCategoria, valorComparado => valorComparado.IdCategoria, (valor, valorComparado) => new
        {
            valor, valorComparado
        }).Where(a => a.valor.Serie.Neto != 0 || a.valorComparado.Serie.Neto != 0).Select(a => new
        {
            a.valor, a.valorComparado
        });

        var lstResultado = new List<ChartCategoriaComparativaPfm>();
        foreach (var valor in res)
        {
            // Spending nets are negated so they chart as positive amounts. For example, a net of
            // -120.50 becomes 120.50. Income keeps its sign.
            var totalPrimero = tipoSerie == MisFinanzasTipoSerieEnum.Gastos ? -valor.valor.Serie.Neto : valor.valor.Serie.Neto;
            var totalSegundo = tipoSerie == MisFinanzasTipoSerieEnum.Gastos ? -valor.valorComparado.Serie.Neto : valor.valorComparado.Serie.Neto;
            
            lstResultado.Add(new ChartCategoriaComparativaPfm()
            {
                CategoriaId = valor.valor.IdCategoria,
                Categoria = App.Usuario.PfmInfo.Categorias.FirstOrDefault(cat => cat.Id == valor.valor.IdCategoria)?.Nombre,
                TotalPrimero = totalPrimero,
                TotalPrimeroString = $"{totalPrimero.ToString("N2")} {divisa}",
                TotalSegundo = totalSegundo,
                TotalSegundoString = $"{totalSegundo.ToString("N2")} {divisa}",
                Neto = (totalPrimero - totalSegundo),
                NetoString = $"{(Abs(totalPrimero - totalSegundo)).ToString("N0")} {divisa}",
                PrimeroResaltado = totalPrimero > totalSegundo,
                ImporteDiscreto = $"**** €",
                ImporteDiscretoVisible = App.OcultarInfoSensibleGeneral.HasValue ? App.OcultarInfoSensibleGeneral.Value : false
            });
        }
        
        // HasErrors keeps its default of false here. A successful response therefore yields a
        // report without an error state, even when the list ends up empty.
        var vm = new InformeFinanzasComparativaCategoriasViewModel()
        {
            TipoInforme = TipoInformePfm.ComparativaCategorias,
            TipoSerie = tipoSerie,
            Serie = new CharSerieCategoriasComparativaPfm()
            {
                Valores = lstResultado
            }
        };
        return vm;
    }
}
