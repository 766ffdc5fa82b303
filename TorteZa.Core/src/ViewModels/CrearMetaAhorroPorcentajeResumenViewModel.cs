/*
 * Fills a read-only summary screen for a savings goal from the wizard arguments and then leaves it
 * to the finances screen. Initialize copies each field of InputParameter.Meta into a bindable
 * property, formatting the percentage and the two dates as text, and then sends one analytics
 * state built from InputParameter.Flat. The system back action and VolverCommand run the same
 * navigation to MisFinanzasViewModel with the goals tab selected. Errors from loading or
 * navigating go to HandleTalvotixError.
 */
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;

namespace TorteZa.Core.ViewModels;

public class CrearMetaAhorroPorcentajeResumenViewModel : BaseWizardViewModel<CrearMetaAhorroPorcentajeResumenViewModelArgs>
{
    private IMvxAsyncCommand _volverCommand;
    private string titular;
    private string metodo;
    private string cuentaAsociada;
    private string porcentaje;
    private AmountViewModel limite;
    private string nombreObjetivo;
    private string nombreCategoria;
    private AmountViewModel importeAhorro;
    private string fechaObjetivo;
    private string fechaInicioAportacion;

    public override bool OcultarToolbarInferior => true;

    /// <summary>
    /// Back navigation goes to the finances screen with the goals tab open, not to the previous
    /// wizard step; VolverCommand does the same.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        try
        {
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(
                new MisFinanzasViewModelArgs { TabMetaSeleccionado = true });
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
    }

    public CrearMetaAhorroPorcentajeResumenViewModel()
    {
    }

    /// <summary>
    /// base.Initialize runs first so that InputParameter and the base state are ready before
    /// anything reads them.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            // The one-second wait happens while IsBusy is true, so the busy indicator shows for at
            // least that long before the fields appear.
            await Task.Delay(1000);
            // Every Meta read below uses null-conditional access, so a missing InputParameter or
            // Meta leaves the properties null instead of throwing.
            Titular = App.Usuario.NombreCompleto;
            Metodo = InputParameter?.Meta?.Metodo;
            CuentaAsociada = InputParameter?.Meta?.Iban;
            // Interpolation turns a null value into an empty string, so a missing Meta shows " %";
            // a PorcentajeIngresos of 5 shows "5 %".
            Porcentaje = $"{InputParameter?.Meta?.PorcentajeIngresos} %";
            Limite = InputParameter?.Meta?.Limite;
            NombreObjetivo = InputParameter?.Meta?.Nombre;
            NombreCategoria = InputParameter?.Meta?.NombreCategoria;
            ImporteAhorro = InputParameter?.Meta?.ImporteAhorro;
            // The null-conditional chain also covers the ToString call, so a missing Meta gives
            // null rather than an exception; in the custom pattern "/" is the current culture's
            // date separator.
            FechaObjetivo = InputParameter?.Meta?.FechaObjetivo.ToString("dd/MM/yyyy");
            FechaInicioAportacion = InputParameter?.Meta?.FechaInicio.ToString("dd/MM/yyyy");
            // This runs only after all fields are set; an exception above skips it, so a failed
            // load records no analytics state.
            RegistrarVolverAdobe();
        }
        catch (Exception e)
        {
            // The true flag tells HandleTalvotixError the failure happened while the screen was
            // loading.
            await HandleTalvotixError(e, true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// The command is created on first access and cached in _volverCommand, so bindings always get
    /// the same instance.
    /// </summary>
    public IMvxAsyncCommand VolverCommand =>
        _volverCommand ?? (_volverCommand = new MvxAsyncCommand(
            async () =>
            {
                await ExecuteVolverAMetasCommand();
            },
            () =>
            {
                return CanExecuteVolverAMetasCommand();
            }));

    private async Task ExecuteVolverAMetasCommand()
    {
        try
        {
            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(
                new MisFinanzasViewModelArgs { TabMetaSeleccionado = true });
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
    }

    /// <summary>
    /// This returns a constant true, so the button is never disabled.
    /// </summary>
    private bool CanExecuteVolverAMetasCommand()
    {
        return true;
    }

    public string Titular
    {
        get => titular;
        set => SetProperty(ref titular, value);
    }

    public string Metodo
    {
        get => metodo;
        set => SetProperty(ref metodo, value);
    }

    public string CuentaAsociada
    {
        get => cuentaAsociada;
        set => SetProperty(ref cuentaAsociada, value);
    }

    public string Porcentaje
    {
        get => porcentaje;
        set => SetProperty(ref porcentaje, value);
    }

    public AmountViewModel Limite
    {
        get => limite;
        set => SetProperty(ref limite, value);
    }

    public string NombreObjetivo
    {
        get => nombreObjetivo;
        set => SetProperty(ref nombreObjetivo, value);
    }

    public string NombreCategoria
    {
        get => nombreCategoria;
        set => SetProperty(ref nombreCategoria, value);
    }

    public AmountViewModel ImporteAhorro
    {
        get => importeAhorro;
        set => SetProperty(ref importeAhorro, value);
    }

    public string FechaObjetivo
    {
        get => fechaObjetivo;
        set => SetProperty(ref fechaObjetivo, value);
    }

    public string FechaInicioAportacion
    {
        get => fechaInicioAportacion;
        set => SetProperty(ref fechaInicioAportacion, value);
    }

    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    /// <summary>
    /// The subsection slots after "resumen operacion" are passed as empty strings; product and
    /// transaction values come from Flat and stay null when Flat is missing.
    /// </summary>
    private void RegistrarVolverAdobe()
    {
        TrackState(new DataLayerBuilder()
            .WithSubsections("mis finanzas", "mis metas", "crear meta", "resumen operacion", "", "")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProcessTerm("porcentaje ingreso")
            .WithProductArea("particulares")
            .WithProductType("cuentas")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithProcessType("operativa cliente")
            .WithProcessName(InputParameter?.Flat?.ProcessName)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .Build());
    }
}
