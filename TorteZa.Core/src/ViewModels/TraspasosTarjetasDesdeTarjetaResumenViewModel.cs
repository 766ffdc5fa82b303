/*
 * Shows the summary screen of a transfer made from a card to another card or account. Initialize
 * copies the incoming arguments into bindable properties, masks both product numbers, stamps
 * today's date and records an analytics state. The return-to-start command, back navigation and
 * cancel all reset navigation to the root view rather than stepping back through the wizard.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Timers;
using TorteZa.Core.Converters;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class TraspasosTarjetasDesdeTarjetaResumenViewModelArgs : BaseViewModelArgs
{
    public string Concepto { get; set; }

    public CuentasTarjetasItemViewModel ProductoDestino { get; internal set; }

    public TarjetasItemViewModel ProductoOrigen { get; internal set; }

    public AmountViewModel Importe { get; internal set; }

    /// <summary>
    /// Null means no commission; Initialize then shows an amount of zero.
    /// </summary>
    public decimal? Comision { get; internal set; }
}

public class
    TraspasosTarjetasDesdeTarjetaResumenViewModel : BaseReturnableWizardViewModel<
        TraspasosTarjetasDesdeTarjetaResumenViewModelArgs>
{
    private AmountViewModel _Importe;
    private string _Concepto;
    private AmountViewModel _Comision;

    private string _Fecha;
    private string _FechaOperacion;
    private string _NombreProductoOrigen;
    private string _numeroProductoOrigen;
    private string _NombreProductoDestino;
    private string _numeroProductoDestino;
    private IMvxAsyncCommand _volverAInicioCommand;

    protected override bool IsNonReturnableCheckpoint => true;

    public override bool UsarAspaParaCancelar => true;



    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            // IsBusy is cleared in the finally block, so the busy indicator also goes off when
            // loading throws.
            IsBusy = true;
            this.Title = GetLocalizedText("Title");

            Importe = InputParameter?.Importe;
            Concepto = InputParameter?.Concepto;
            // Some cultures abbreviate months with a trailing dot, such as "abr.", so dots are
            // stripped before casing. FechaOperacion then gets "abr" and Fecha gets "ABR".
            FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToLower();
            Fecha = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();

            NombreProductoOrigen = InputParameter?.ProductoOrigen?.Nombre;
            NumeroProductoOrigen = StringToShortOfuscadoTarjetaConverter.OfuscarNumero(InputParameter?.ProductoOrigen?.Numero);

            // A null destination does not equal CUENTA, so it falls to the plain Nombre branch and
            // yields null. Only account destinations get the localized "CuentaDestino" format.
            NombreProductoDestino = InputParameter?.ProductoDestino?.TipoProducto == TipoProducto.CUENTA
                ? string.Format(GetLocalizedText("CuentaDestino"), InputParameter?.ProductoDestino?.Nombre)
                : InputParameter?.ProductoDestino?.Nombre;

            // The destination is masked from DisplayNumber, while the origin uses Numero.
            NumeroProductoDestino = StringToShortOfuscadoTarjetaConverter.OfuscarNumero(InputParameter?.ProductoDestino?.DisplayNumber);

            // This reads InputParameter.Comision without a null check, so a missing InputParameter
            // throws here and is handled by the catch below. A missing commission becomes 0.0 in
            // euros.
            Comision = new AmountViewModel(
                            InputParameter.Comision == null
                                ? Convert.ToDouble(0)
                                : Convert.ToDouble(InputParameter?.Comision) , "€");

            RegistrarResumenFlat();
        }
        catch (Exception e)
        {
            await this.HandleTalvotixError(e);
        }
        finally
        {
            IsBusy = false;
        }
    }

    public AmountViewModel Importe
    {
        get { return _Importe; }
        set { SetProperty(ref _Importe, value); }
    }

    public string Concepto
    {
        get { return _Concepto; }
        set { SetProperty(ref _Concepto, value); }
    }

    public AmountViewModel Comision
    {
        get { return _Comision; }
        set { SetProperty(ref _Comision, value); }
    }

    public string Fecha
    {
        get { return _Fecha; }
        set { SetProperty(ref _Fecha, value); }
    }

    public string FechaOperacion
    {
        get { return _FechaOperacion; }
        set { SetProperty(ref _FechaOperacion, value); }
    }

    public string NombreProductoOrigen
    {
        get { return _NombreProductoOrigen; }
        set { SetProperty(ref _NombreProductoOrigen, value); }
    }

    public string NumeroProductoOrigen
    {
        get { return _numeroProductoOrigen; }
        set { SetProperty(ref _numeroProductoOrigen, value); }
    }

    public string NombreProductoDestino
    {
        get { return _NombreProductoDestino; }
        set { SetProperty(ref _NombreProductoDestino, value); }
    }
    public string NumeroProductoDestino
    {
        get { return _numeroProductoDestino; }
        set { SetProperty(ref _numeroProductoDestino, value); }
    }

    public IMvxAsyncCommand VolverAInicioCommand
    {
        // The command is built on first access and cached in the field, so every later get returns
        // the same instance.
        get => _volverAInicioCommand ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteVolverAInicioCommand();
            },
            () =>
            {
                return CanExecuteVolverAInicioCommand();
            });
    }

    private async Task ExecuteVolverAInicioCommand()
    {
        try
        {
            // Failures are routed to the shared error handler rather than thrown from the command.
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }
        catch (Exception e)
        {
            await this.HandleTalvotixError(e, false);
        }
    }

    private bool CanExecuteVolverAInicioCommand()
    {
        return true;
    }



    /// <summary>
    /// Back navigation also returns to the root instead of to the previous wizard step.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        await _navigationService.ChangePresentation(new RootViewPresentationHint());
    }

    public override async Task<bool> OnCancelRequested()
    {
        // The result of the root presentation change is passed back as the cancel outcome.
        return await _navigationService.ChangePresentation(new RootViewPresentationHint());
    }

    /// <summary>
    /// This override supplies no data layer. The summary state is tracked by RegistrarResumenFlat
    /// during Initialize.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    private void RegistrarResumenFlat()
    {
        // Product type, area and process type are fixed values. Process name, product name,
        // transaction ID and origin come from InputParameter.Flat and pass through as null when
        // Flat is absent.
        TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("tarjetas", InputParameter?.Flat?.ProcessName, "resumen", "", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("tarjetas")
                .WithProductArea("particulares")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
    }
}
