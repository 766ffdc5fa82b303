/*
 * Summary screen of an account-to-card transfer. Initialize copies the amount, concept and
 * optional commission from the input arguments, formats today's date twice in different letter
 * cases, and shortens the source IBAN and destination card number through the converters. It then
 * reports the screen state to Adobe Analytics before clearing IsBusy in the finally block. Back
 * navigation, cancel and VolverAInicioCommand all reset the presentation to the root view rather
 * than stepping back through the wizard.
 */
#nullable disable
using TorteZa.Core.Converters;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Input for the summary screen; every field except Concepto can be set only inside the assembly.
/// </summary>
public class TraspasosTarjetasDesdeCuentaResumenViewModelArgs : BaseViewModelArgs
{
    public CuentaItemViewModel CuentaSeleccionada { get; internal set; }
    public TarjetasItemViewModel TarjetaSeleccionada { get; internal set; }
    public AmountViewModel Importe { get; internal set; }
    public decimal? Comision { get; internal set; }

    public string Concepto { get; set; }
}

public class TraspasosTarjetasDesdeCuentaResumenViewModel : BaseReturnableWizardViewModel<TraspasosTarjetasDesdeCuentaResumenViewModelArgs>
{
    private AmountViewModel _Importe;
    private string _Concepto;
    private AmountViewModel _Comision;
    private string _Fecha;
    private string _FechaOperacion;
    private string _CuentaOrigen;
    private string _TarjetaDestino;
    private IMvxAsyncCommand _volverAInicioCommand;


    /// <summary>
    /// Flagged as a non-returnable checkpoint, which matches the back and cancel overrides below
    /// that jump to the root.
    /// </summary>
    protected override bool IsNonReturnableCheckpoint => true;

    public override bool UsarAspaParaCancelar => true;

    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText(nameof(Title));
            // Each read is null-conditioned, so a null InputParameter leaves these fields null
            // instead of throwing.
            Importe = InputParameter?.Importe;
            Concepto = InputParameter?.Concepto;
            // The format is culture-dependent and the "/" is the culture's date separator. Dots
            // are stripped because some cultures write abbreviated months with one. Fecha is
            // upper-cased and FechaOperacion lower-cased from the same value.
            Fecha = System.DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();
            FechaOperacion = System.DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToLower();
            CuentaOrigen = StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.CuentaSeleccionada?.Iban);
            TarjetaDestino = StringToShortOfuscadoTarjetaConverter.OfuscarNumero(InputParameter?.TarjetaSeleccionada?.Numero);
            // The commission row is built only when a value was supplied. The decimal is converted
            // to double for AmountViewModel and always labelled with "€".
            if (InputParameter.Comision != null)
            {
                Comision = new AmountViewModel(System.Convert.ToDouble(InputParameter?.Comision), "€");
            }
            RegistrarResumenFlat();
        }
        catch (System.Exception e)
        {
            // Any failure during setup goes to the shared error handler with the extra flag set,
            // and IsBusy is still reset.
            await HandleTalvotixError(e, true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    #region propiedadesVista

    public AmountViewModel Importe
    {
        get => _Importe;
        set => SetProperty(ref _Importe, value);
    }

    public string Concepto
    {
        get => _Concepto;
        set => SetProperty(ref _Concepto, value);
    }
    public AmountViewModel Comision
    {
        get => _Comision;
        set => SetProperty(ref _Comision, value);
    }
    public string Fecha
    {
        get => _Fecha;
        set => SetProperty(ref _Fecha, value);
    }
    public string FechaOperacion
    {
        get => _FechaOperacion;
        set => SetProperty(ref _FechaOperacion, value);
    }
    public string CuentaOrigen
    {
        get => _CuentaOrigen;
        set => SetProperty(ref _CuentaOrigen, value);
    }
    public string TarjetaDestino
    {
        get => _TarjetaDestino;
        set => SetProperty(ref _TarjetaDestino, value);
    }

    #endregion propiedadesVista

    #region Commands

    /// <summary>
    /// Created on first access and cached, so bindings always get the same instance; it can always
    /// execute.
    /// </summary>
    public IMvxAsyncCommand VolverAInicioCommand =>
                     _volverAInicioCommand ??= new MvxAsyncCommand(
                 async () =>
                     await ExecuteVolverAInicioCommand(),
                     () => CanExecuteVolverAInicioCommand());

    private async Task ExecuteVolverAInicioCommand()
    {
        try
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }
        catch (System.Exception e)
        {
            await HandleTalvotixError(e);
        }
    }

    private bool CanExecuteVolverAInicioCommand() => true;

    public override async Task OnBackNavigation()
    {
        await _navigationService.ChangePresentation(new RootViewPresentationHint());
    }

    /// <summary>
    /// Cancel reports whatever ChangePresentation returns as its result.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        return await _navigationService.ChangePresentation(new RootViewPresentationHint());
    }

    #endregion Commands

    /// <summary>
    /// Returns null; this screen's analytics are sent by RegistrarResumenFlat during Initialize
    /// instead.
    /// </summary>
    public override System.Collections.Generic.Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    private void RegistrarResumenFlat()
    {
        // Flat fields are null-conditioned, so missing Flat data yields null entries rather than
        // an exception. ProcessName fills both the second subsection and the process name.
        var data = new AdobeAnalyticsService.DataLayerBuilder()
               .WithSubsections("tarjetas", InputParameter?.Flat?.ProcessName, "resumen", "", "", "")
               .WithProductName(InputParameter?.Flat?.ProductName)
               .WithProductType("tarjetas")
               .WithProductArea("particulares")
               .WithTransactionID(InputParameter?.Flat?.TransactionId)
               .WithProcessType("operativa cliente")
               .WithProcessName(InputParameter?.Flat?.ProcessName)
               .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
               .Build();

        TrackState(data);
    }
}
