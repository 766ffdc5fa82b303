/*
 * Shows the general data of one plan picked in a plan search. Initialize copies the fields of the
 * PlanesItemViewModel passed as Plan into bindable properties and builds localized labels. When
 * the plan carries return brackets, LoadRentabilidad fills one label/value pair per bracket type.
 * Initialize then sends an analytics page state. CerrarCommand only closes the screen. Errors on
 * either path go to HandleTalvotixError, and IsBusy is set for the whole load.
 */
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Navigation argument. If Plan is null the screen leaves every field empty but still sends its
/// analytics state.
/// </summary>
public class BuscadorPlanesDatosGeneralesViewModelArgs
{
    public PlanesItemViewModel Plan { get; set; }
}

public class BuscadorPlanesDatosGeneralesViewModel : BaseViewModel<BuscadorPlanesDatosGeneralesViewModelArgs>
{
    #region Commands

    IMvxAsyncCommand _cerrarCommand;

    /// <summary>
    /// The command is created on first read and cached, so every binding gets the same instance.
    /// </summary>
    public IMvxAsyncCommand CerrarCommand
    {
        get { return _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand())); }
    }

    private async Task ExecuteCerrarCommand()
    {
        try
        {
            await _navigationService.Close(this);
        }
        catch (Exception ex)
        {
            // Close failures are passed to the handler with false as the second argument, while
            // Initialize uses the handler's default.
            await HandleTalvotixError(ex, false);
        }
    }

    #endregion

    #region Fields
    #endregion

    #region Properties
   
    /// <summary>
    /// Each field ending in Str holds a localized label built from a text template, and its partner
    /// without the suffix holds the formatted return value or "-".
    /// </summary>
    private string nombreAbreviado;
    private string nombre;
    private string codigoPlan;
    private string valorLiquidativoStr;
    private decimal importeValorLiquidativo;
    private string tipoPlan;
    private string mercadoGeografico;
    private string mercadoFinanciero;
    private string ejercicioInicial;
    private string ultimoEjercicioStr;
    private string ultimoEjercicio;
    private string tresUltimosStr;
    private string tresUltimos;
    private string cincoUltimosStr;
    private string cincoUltimos;
    private string diezUltimosStr;
    private string diezUltimos;
    private string quinceUltimosStr;
    private string quinceUltimos;
    private string desdeIncioStr;
    private string desdeIncio;

    public string NombreAbreviado
    {
        get => nombreAbreviado;
        set => SetProperty(ref nombreAbreviado, value);
    }

    public string Nombre
    {
        get => nombre;
        set => SetProperty(ref nombre, value);
    }

    public string CodigoPlan
    {
        get => codigoPlan;
        set => SetProperty(ref codigoPlan, value);
    }

    public string ValorLiquidativoStr
    {
        get => valorLiquidativoStr;
        set => SetProperty(ref valorLiquidativoStr, value);
    }

    public decimal ImporteValorLiquidativo
    {
        get => importeValorLiquidativo;
        set => SetProperty(ref importeValorLiquidativo, value);
    }

    public string TipoPlan
    {
        get => tipoPlan;
        set => SetProperty(ref tipoPlan, value);
    }

    public string MercadoGeografico
    {
        get => mercadoGeografico;
        set => SetProperty(ref mercadoGeografico, value);
    }

    public string MercadoFinanciero
    {
        get => mercadoFinanciero;
        set => SetProperty(ref mercadoFinanciero, value);
    }

    public string EjercicioInicial
    {
        get => ejercicioInicial;
        set => SetProperty(ref ejercicioInicial, value);
    }

    public string UltimoEjercicioStr
    {
        get => ultimoEjercicioStr;
        set => SetProperty(ref ultimoEjercicioStr, value);
    }

    public string UltimoEjercicio
    {
        get => ultimoEjercicio;
        set => SetProperty(ref ultimoEjercicio, value);
    }

    public string TresUltimosStr
    {
        get => tresUltimosStr;
        set => SetProperty(ref tresUltimosStr, value);
    }

    public string TresUltimos
    {
        get => tresUltimos;
        set => SetProperty(ref tresUltimos, value);
    }

    public string CincoUltimosStr
    {
        get => cincoUltimosStr;
        set => SetProperty(ref cincoUltimosStr, value);
    }

    public string CincoUltimos
    {
        get => cincoUltimos;
        set => SetProperty(ref cincoUltimos, value);
    }

    public string DiezUltimosStr
    {
        get => diezUltimosStr;
        set => SetProperty(ref diezUltimosStr, value);
    }

    public string DiezUltimos
    {
        get => diezUltimos;
        set => SetProperty(ref diezUltimos, value);
    }

    public string QuinceUltimosStr
    {
        get => quinceUltimosStr;
        set => SetProperty(ref quinceUltimosStr, value);
    }

    public string QuinceUltimos
    {
        get => quinceUltimos;
        set => SetProperty(ref quinceUltimos, value);
    }

    public string DesdeIncioStr
    {
        get => desdeIncioStr;
        set => SetProperty(ref desdeIncioStr, value);
    }

    public string DesdeIncio
    {
        get => desdeIncio;
        set => SetProperty(ref desdeIncio, value);
    }
    #endregion

    #region CTor

    public BuscadorPlanesDatosGeneralesViewModel() : base()
    {

    }

    #endregion

    #region Methods
    public override async Task Initialize()
    {
        // Base initialization runs before the try, so exceptions it raises are not caught by this
        // method's handler.
        await base.Initialize();

        try
        {
            IsBusy = true;


            var planesItem = InputParameter.Plan;

            if (planesItem != null)
            {
                NombreAbreviado = planesItem.NombreAbreviado;
                Nombre = planesItem.Nombre;
                CodigoPlan = planesItem.CodigoPlan;
                // When FechaValorLiquidativo has a value, it is inserted into the ValorLiquidativo
                // template as dd/MM/yyyy, with day and month padded to two digits, so day 7 of
                // month 3 starts with 07/03/. Without a date, the template text is shown as it is.
                ValorLiquidativoStr = planesItem.FechaValorLiquidativo != null ? string.Format(GetLocalizedText("ValorLiquidativo"),planesItem.FechaValorLiquidativo.Value.ToString("dd/MM/yyyy")) : GetLocalizedText("ValorLiquidativo");
                ImporteValorLiquidativo = planesItem.ImporteValorLiquidativo;
                TipoPlan = planesItem.TipoPlan;
                MercadoGeografico = planesItem.MercadoGeografico;
                MercadoFinanciero = planesItem.MercadoFinanciero;
                // Brackets are only processed when at least one exists; otherwise every return
                // label and value stays null.
                if (planesItem.RentabilidadTramos.Any())
                {
                    LoadRentabilidad();
                }
            }

            // This runs only when the copying above did not throw, because it sits inside the same
            // try.
            InitializeAdobe();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            // Reset in finally so the loading indicator clears after both success and failure.
            IsBusy = false;
        }
    }

    /// <summary>
    /// Maps each bracket to its pair of properties by Tipo. The years come from the device clock,
    /// not from the data. With current year Y, the last-year label gets Y-1 and the three-year
    /// label gets Y-3 and Y-1; the 5, 10 and 15 year labels follow the same pattern. A bracket type
    /// not listed is ignored, and a repeated type overwrites the earlier one.
    /// </summary>
    private void LoadRentabilidad()
    {
        var actualYear = DateTime.Now.Year;

        foreach (var tramo in InputParameter.Plan.RentabilidadTramos)
        {
            switch (tramo.Tipo)
            {
                case TipoEjercicioResponseEnum.EjercicioInicial:
                    // A return of exactly 0 is shown as "-", and any other value as the value
                    // followed by " %", so 4 becomes "4 %". The initial-year bracket gets no
                    // label.
                    EjercicioInicial = tramo.Rentabilidad != 0 ? $"{tramo.Rentabilidad} %" : "-";
                    break;
                case TipoEjercicioResponseEnum.UltimoEjercicio:
                    UltimoEjercicioStr = string.Format(GetLocalizedText("UltimoEjercicio"), actualYear -1);
                    UltimoEjercicio = tramo.Rentabilidad != 0 ? $"{tramo.Rentabilidad} %" : "-";
                    break;
                case TipoEjercicioResponseEnum.Ultimos3Ejercicios:
                    TresUltimosStr = string.Format(GetLocalizedText("TresUltimos"), actualYear - 3, actualYear - 1);
                    TresUltimos = tramo.Rentabilidad != 0 ? $"{tramo.Rentabilidad} %" : "-";
                    break;
                case TipoEjercicioResponseEnum.Ultimos5Ejercicios:
                    CincoUltimosStr = string.Format(GetLocalizedText("CincoUltimos"), actualYear - 5, actualYear - 1);
                    CincoUltimos = tramo.Rentabilidad != 0 ? $"{tramo.Rentabilidad} %" : "-";
                    break;
                case TipoEjercicioResponseEnum.Ultimos10Ejercicios:
                    DiezUltimosStr = string.Format(GetLocalizedText("DiezUltimos"), actualYear - 10, actualYear - 1);
                    DiezUltimos = tramo.Rentabilidad != 0 ? $"{tramo.Rentabilidad} %" : "-";
                    break;
                case TipoEjercicioResponseEnum.Ultimos15Ejercicio:
                    QuinceUltimosStr = string.Format(GetLocalizedText("QuinceUltimos"), actualYear - 15, actualYear - 1);
                    QuinceUltimos = tramo.Rentabilidad != 0 ? $"{tramo.Rentabilidad} %" : "-";
                    break;
                case TipoEjercicioResponseEnum.InicioPlan:
                    // The since-inception label uses the bracket's own FechaInicioEjercicio
                    // instead of a year computed from the clock.
                    DesdeIncioStr = string.Format(GetLocalizedText("DesdeIncio"), tramo.FechaInicioEjercicio);
                    DesdeIncio = tramo.Rentabilidad != 0 ? $"{tramo.Rentabilidad} %" : "-";
                    break;
            }
        }
    }

    private void InitializeAdobe()
    {
        // Sends the page state once per load. Unused subsection slots are passed as empty strings
        // so that all six positions are filled.
        TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("planes de pensiones", "buscador", "datos generales del plan", "", "", "")
            .WithProductType("planes de pensiones")
            .WithProductArea("particulares")
            .WithProcessType("operativa cliente")
            .WithProcessOrigin("contratar productos")
            .Build());
    }

    #endregion
}
