/*
 * Turns a per-category income or spending response into a chart report. CreateFromResponse first
 * screens out error and missing responses, then hands the data to the income or spending builder.
 * Each builder maps every non-zero category to a bar and sets the response's excluded category
 * apart. Both builders look up category names in App.Usuario.PfmInfo.Categorias and give every bar
 * the same upper limit, so all bars share one scale. CreateEmpty and CreateWithError return a
 * report flagged HasErrors that still carries an empty series, so views get a non-null list.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Managers.Models;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteZa.Core.ViewModels
{
    public class InformeFinanzasPorCategoriaViewModel : InformeFinanzasBaseViewModel
  {
    #region Variables privadas

    /// <summary>
    /// Bars of the chart; the builders fill Valores ordered from largest to smallest Total.
    /// </summary>
    private ChartSerieCategoriasPfm _serie;
    /// <summary>
    /// Category the response reports as excluded, shown apart from the bars; an IdCategoria of 0
    /// yields an empty name and a zero total.
    /// </summary>
    private ChartCategoriaPfm _categoriaEspecial;
    private MvxCommand<ChartCategoriaPfm> _seleccionarCategoriaEspecialCommand;
    private MvxCommand<ChartCategoriaPfm> _seleccionarCategoriaCommand;

    #endregion

    #region Constructor

    public InformeFinanzasPorCategoriaViewModel()
    {
      // Default report type; the income builder overrides it in its object initializer, which runs
      // after this constructor.
      TipoInforme = TipoInformePfm.GastosPorCategoria;
    }

    #endregion

    #region Propiedades públicas

    public ChartSerieCategoriasPfm Serie
    {
      get => _serie; set => SetProperty(ref _serie, value);
    }

    public ChartCategoriaPfm CategoriaEspecial
    {
      get => _categoriaEspecial; set => SetProperty(ref _categoriaEspecial, value);
    }

    public MvxCommand<ChartCategoriaPfm> SeleccionarCategoriaEspecialCommand
    {
      get => _seleccionarCategoriaEspecialCommand; set => SetProperty(ref _seleccionarCategoriaEspecialCommand, value);
    }

    public MvxCommand<ChartCategoriaPfm> SeleccionarCategoriaCommand
    {
      get => _seleccionarCategoriaCommand; set => SetProperty(ref _seleccionarCategoriaCommand, value);
    }

    #endregion

    #region Métodos estáticos
    /// <summary>
    /// Used when there is no response: flagged as an error with the localized no-data text, but
    /// with an empty series so bindings never see a null list.
    /// </summary>
    internal static InformeFinanzasPorCategoriaViewModel CreateEmpty()
    {
      return new InformeFinanzasPorCategoriaViewModel
      {
        TipoInforme = TipoInformePfm.GastosPorCategoria,
        Titulo = "Gastos por categorías",
        HasErrors = true,
        ErrorMessage = new BaseLocatizationViewModel().GetLocalizedSharedText("MisFinanzasInformeSinDatos"),
        Serie = new ChartSerieCategoriasPfm
        {
          Nombre = "Gastos",
          Valores = new List<ChartCategoriaPfm>()
        },
      };
    }
    internal static InformeFinanzasPorCategoriaViewModel CreateWithError(Exception error)
    {
      return CreateWithError(error.Message);
    }

    /// <summary>
    /// Starts from CreateEmpty, so the error report also carries the empty series, and swaps the
    /// no-data text for the shared localized access-error entry.
    /// </summary>
    internal static InformeFinanzasPorCategoriaViewModel CreateWithError(string error)
    {
      InformeFinanzasPorCategoriaViewModel ret = CreateEmpty();

      ret.HasErrors = true;
      ret.ErrorMessage = ret.GetLocalizedSharedText("ErrorAccesoPFM");

      return ret;
    }

    /// <summary>
    /// The error check runs before the null check because it needs a non-null response. Any series
    /// type other than Gastos or Ingresos produces an error report instead of throwing.
    /// </summary>
    internal static InformeFinanzasPorCategoriaViewModel CreateFromResponse(IngresosGastosCategoriasResponse response, MisFinanzasTipoSerieEnum tipo)
    {
      if (response != null && response.HasErrors) return CreateWithError(response.ErrorString);
      if (response == null) return CreateEmpty();
      InformeFinanzasPorCategoriaViewModel ret;
      if (tipo == MisFinanzasTipoSerieEnum.Gastos)
        ret = CreateFromResponseGastos(response);
      else if (tipo == MisFinanzasTipoSerieEnum.Ingresos)
        ret = CreateFromResponseIngresos(response);
      else
        ret = CreateWithError(new NotSupportedException("Tipo de serie no soportado"));
      return ret;
    }

    private static InformeFinanzasPorCategoriaViewModel CreateFromResponseIngresos(IngresosGastosCategoriasResponse response)
    {
      var moneda = "€";
      var limiteSuperior = 0.0;
      // Sums every category's net income, zeros and negatives included, and clamps the result at
      // 0; each bar gets this sum as its LimiteSuperior. Nets of 500, 200 and -100 give 600.
      var categorias = response.CategoriasIngresos.Select(gasto => gasto.Serie.Neto);
      if (categorias.Any())
        limiteSuperior = Math.Max(categorias.Sum(), 0);

      var ret = new InformeFinanzasPorCategoriaViewModel
      {
        Titulo = string.Empty,
        TipoInforme = TipoInformePfm.IngresosPorCategoria,
      };
      // Zero-net categories are dropped. A negative net still becomes a bar with Total 0, while
      // its text keeps the negative figure. A category id missing from the user's list gives a
      // null name.
      ret.Serie = new ChartSerieCategoriasPfm
      {
        Nombre = "Ingresos",
        Valores = response.CategoriasIngresos
          .Where(ingreso => ingreso.Serie.Neto != 0)
          .Select(ingreso =>
          new ChartCategoriaPfm
          {
            CategoriaId = ingreso.IdCategoria,
            Categoria = App.Usuario.PfmInfo.Categorias.FirstOrDefault(cat => cat.Id == ingreso.IdCategoria)?.Nombre,
            Total = Math.Max(ingreso.Serie.Neto, 0),
            TotalString = ingreso.Serie.Neto.ToString("N0") + " " + moneda,
            LimiteSuperior = limiteSuperior,
            ImporteDiscreto = "**** €",
            ImporteDiscretoVisible = App.OcultarInfoSensibleGeneral ?? false,

          })
          .OrderByDescending(ingreso => ingreso.Total)
          .ToList()
      };

      // Unlike the bars, the excluded category's Total is not clamped at 0.
      ret.CategoriaEspecial = new ChartCategoriaPfm
      {
        CategoriaId = response.CategoriaExcluida.IdCategoria,
        Categoria = response.CategoriaExcluida.IdCategoria == 0 ? "" : App.Usuario.PfmInfo.Categorias.FirstOrDefault(cat => cat.Id == response.CategoriaExcluida.IdCategoria)?.Nombre,
        Total = response.CategoriaExcluida.IdCategoria == 0 ? 0 : response.CategoriaExcluida.Serie.Neto,
        TotalString = response.CategoriaExcluida.IdCategoria == 0 ? "" : response.CategoriaExcluida.Serie.Neto.ToString("N0") + " " + moneda,
        ImporteDiscreto = "**** €",
        ImporteDiscretoVisible = App.OcultarInfoSensibleGeneral ?? false,
      };

      return ret;
    }


    private static InformeFinanzasPorCategoriaViewModel CreateFromResponseGastos(IngresosGastosCategoriasResponse response)
    {
      var moneda = "€";
      var limiteSuperior = 0.0;
      // Spending nets arrive negative, so they are negated before summing: nets -300, -100 and 50
      // give 300 + 100 - 50 = 350 as the shared upper limit.
      var categorias = response.CategoriasGastos.Select(gasto => -gasto.Serie.Neto);
      if (categorias.Any())
        limiteSuperior = Math.Max(categorias.Sum(), 0);

      var ret = new InformeFinanzasPorCategoriaViewModel
      {
        Titulo = string.Empty,
        TipoInforme = TipoInformePfm.GastosPorCategoria,
      };
      // Same mapping as for income, applied to negated nets. With the nets above, the bars are
      // 300, 100 and 0 in that order, and the last one's text reads -50 €.
      ret.Serie = new ChartSerieCategoriasPfm
      {
        Nombre = "Gastos",
        Valores = response.CategoriasGastos
          .Where(gasto => gasto.Serie.Neto != 0)
          .Select(gasto =>
          new ChartCategoriaPfm
          {
            CategoriaId = gasto.IdCategoria,
            Categoria = App.Usuario.PfmInfo.Categorias.FirstOrDefault(cat => cat.Id == gasto.IdCategoria)?.Nombre,
            Total = Math.Max(-gasto.Serie.Neto, 0),
            TotalString = (-gasto.Serie.Neto).ToString("N0") + " " + moneda,
            LimiteSuperior = limiteSuperior,
            ImporteDiscreto = "**** €",
            ImporteDiscretoVisible = App.OcultarInfoSensibleGeneral ?? false,

          })
          .OrderByDescending(gasto => gasto.Total)
          .ToList()
      };

      // The excluded category is negated like the bars, so its spending total shows as positive.
      ret.CategoriaEspecial = new ChartCategoriaPfm
      {
        CategoriaId = response.CategoriaExcluida.IdCategoria,
        Categoria = response.CategoriaExcluida.IdCategoria == 0 ? string.Empty : App.Usuario.PfmInfo.Categorias.FirstOrDefault(cat => cat.Id == response.CategoriaExcluida.IdCategoria)?.Nombre,
        Total = response.CategoriaExcluida.IdCategoria == 0 ? 0 : -response.CategoriaExcluida.Serie.Neto,
        TotalString = response.CategoriaExcluida.IdCategoria == 0 ? "" : (-response.CategoriaExcluida.Serie.Neto).ToString("N0") + " " + moneda,
        ImporteDiscreto = "**** €",
        ImporteDiscretoVisible = App.OcultarInfoSensibleGeneral ?? false,
      };

      return ret;
    }
    #endregion

  }

}
