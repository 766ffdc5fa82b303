/*
 * Shows the read-only summary that ends the cancel-pension-order wizard. Initialize takes the
 * order and plan account passed in by the detail step and asks the plans manager for the order's
 * detail. The call it uses depends on the operation type: external transfer, transfer between
 * plans, or any other type, which is read as a contribution. It then fills the bound properties
 * with the holder, settlement date, amount, names and dates. Both cancel and back run the same
 * command, which closes the whole wizard rather than returning to an earlier step.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Places this step under the detail step and reuses the current child view when it is shown.
/// </summary>
[BindViewModelToView(typeof(AnularOrdenPensionesResumenViewModelArgs))]
[ParentViewModelType(typeof(AnularOrdenPensionesDetalleViewModel))]
[ShowAsStep(UseCurrentChildView = true)]
public class AnularOrdenPensionesResumenViewModelArgs : BaseViewModelArgs
{
    /// <summary>
    /// The chosen order: its type decides which detail request is made, and its Id is sent with
    /// that request.
    /// </summary>
    public OrdenPensionesListItem OrdenSeleccionada { get; set; }
    public CuentasPlanPensionesItemViewModel CuentaSeleccionada { get; set; }
}

public class AnularOrdenPensionesResumenViewModel : BaseReturnableWizardViewModel<AnularOrdenPensionesResumenViewModelArgs>
{

    /// <summary>
    /// Marks the summary as a point the wizard cannot step back past, in line with the back and
    /// cancel overrides below that close the wizard.
    /// </summary>
    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;
    private string _NumeroCuentaPlanPensiones;
    private string _NombrePlanPension;
    private AmountViewModel _Importe;
    private string _Titular;
    private string _FechaOperacion;
    private string _FechaLiquidacion;
    private string _FechaComunicacionGestora;

    public AnularOrdenPensionesResumenViewModel()
    {
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");

            // Without an order no detail is requested, so Titular and FechaLiquidacion stay unset
            // while the fields below are still filled from whatever arguments exist.
            if (InputParameter?.OrdenSeleccionada != null)
            {
                // These defaults leave FechaLiquidacion empty for both transfer types, since only
                // the contribution detail supplies an application date.
                string titular = string.Empty;
                string fechaValor = string.Empty;

                IPlanesPensionesManager planesPensionesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();

                if (InputParameter.OrdenSeleccionada.TipoOperacionPlanes ==
                    Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.TipoOperacionPlanesEnum.TraspasoExterno)
                {

                    GetDetalleTraspasoExternoResponse detalleOrdenTraspasoExterno =
                        await planesPensionesManager.GetDetalleOrdenTraspasoExterno(
                            InputParameter?.OrdenSeleccionada.Id);

                    titular = detalleOrdenTraspasoExterno.Titular;

                }
                else if (InputParameter.OrdenSeleccionada.TipoOperacionPlanes ==
                         Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes.TipoOperacionPlanesEnum
                             .TraspasoEntrePlanes)
                {

                    GetDetalleTraspasoEntrePlanesResponse detalleOrdenTraspaso =
                        await planesPensionesManager.GetDetalleOrdenTraspaso(
                            InputParameter?.OrdenSeleccionada.Id);

                    titular = detalleOrdenTraspaso.Titular;

                }
                else
                {

                    GetDetalleOrdenAportacionPlanResponse detalleOrdenAportacion =
                        await planesPensionesManager.GetDetalleOrdenAportacionPlan(
                            InputParameter?.OrdenSeleccionada.Id);

                    titular = detalleOrdenAportacion.Titular;
                    // Uses the current culture, then strips the trailing dot some cultures put on
                    // abbreviated month names; unlike FechaOperacion, the case is kept.
                    fechaValor = detalleOrdenAportacion.FechaAplicacion.ToString("dd/MMM/yyyy").Replace(".", "");
                }

                Titular = titular;
                FechaLiquidacion = fechaValor;
            }

            Importe = InputParameter?.OrdenSeleccionada?.Importe;
            NumeroCuentaPlanPensiones = InputParameter?.CuentaSeleccionada?.Numero;
            NombrePlanPension = InputParameter?.OrdenSeleccionada?.Nombre;
            // The operation date is the device's current time, not a value from the order.
            FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();
            FechaComunicacionGestora = InputParameter?.OrdenSeleccionada?.FechaOperacionStr;
            
        }
        catch (Exception ex)
        {
            // A failing detail request lands here; the properties assigned after it stay unset,
            // and the finally block still clears IsBusy.
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusy = false;
        }

    }

    #region Properties
    public string NumeroCuentaPlanPensiones
    {
        get => _NumeroCuentaPlanPensiones;
        set => SetProperty(ref _NumeroCuentaPlanPensiones, value);
    }

    public string NombrePlanPension
    {
        get => _NombrePlanPension;
        set => SetProperty(ref _NombrePlanPension, value);
    }

    public AmountViewModel Importe
    {
        get => _Importe;
        set => SetProperty(ref _Importe, value);
    }

    public string Titular
    {
        get => _Titular;
        set => SetProperty(ref _Titular, value);
    }

    public string FechaOperacion
    {
        get => _FechaOperacion;
        set => SetProperty(ref _FechaOperacion, value);
    }

    public string FechaLiquidacion
    {
        get => _FechaLiquidacion;
        set => SetProperty(ref _FechaLiquidacion, value);
    }

    public string FechaComunicacionGestora
    {
        get => _FechaComunicacionGestora;
        set => SetProperty(ref _FechaComunicacionGestora, value);
    }
    #endregion

    #region Commands
    private IMvxAsyncCommand _volverAInicioCommand;
    /// <summary>
    /// Created once on first use and reused; its can-execute check always allows it.
    /// </summary>
    public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ??= new MvxAsyncCommand(
        async () => await ExecuteVolverAInicioCommand(),
        () => CanExecuteVolverAInicioCommand());


    private async Task ExecuteVolverAInicioCommand()
    {
        try
        {
            // Closes the whole wizard presentation instead of popping only this step.
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
    }

    private bool CanExecuteVolverAInicioCommand()
    {
        return true;
    }

    #endregion
    /// <summary>
    /// Cancel and back both close the wizard from here, so neither reopens an earlier step.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        await VolverAInicioCommand.ExecuteAsync();
        return true;
    }

    public override async Task OnBackNavigation()
    {
        await VolverAInicioCommand.ExecuteAsync();
    }
}
