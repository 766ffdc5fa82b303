/*
 * Runs the signing step for deleting a meta. Initialize asks the metas manager to start the
 * deletion, sending the user's full name, the meta id and the destination IBAN. On success it
 * builds a FirmaIdentidadViewModel from the response and hands it this view model's sign and
 * resend-SMS commands. Signing calls Firma.Firmar, sends the finished signature to
 * FinalizarEliminarMeta, and always navigates to the confirmation screen with an error flag taken
 * from the returned signature state. responseIniciar is shared state: InicializarOperacion must
 * set it before OnFinalizarFirmarOk reads its IdOperacion, and analytics states are tracked for
 * signing success and failures.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.IoC;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

public class EliminarMetaFirmaViewModel : BaseWizardViewModel<EliminarMetaFirmaViewModelArgs>
{
    /// <summary>
    /// Set by InicializarOperacion and read only when building the confirmation arguments; it stays
    /// null if the start request throws.
    /// </summary>
    private IniciarOperacionResponse responseIniciar;
    private FirmaIdentidadViewModel _firma;
    private IMvxAsyncCommand _firmarCommand;
    private IMvxCommand visualizarClaveFirmaCommand;
    private IMvxCommand visualizarClaveSMSCommand;
    private bool claveFirmaVisible;
    private bool claveSMSVisible;
    private IMvxAsyncCommand reenviarSMSCommand;
    public override bool OcultarToolbarInferior => true;

    /// <summary>
    /// Closes the wizard only if the user confirms; a failure in the dialog or the presentation
    /// change goes to HandleTalvotixError instead of propagating.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        try
        {
            var navigateToCancel = await RequestCancelConfirmationFromUser(
                GetLocalizedSharedText("WizardCancelMessage"),
                GetLocalizedSharedText("WizardCancelTitle"),
                GetLocalizedSharedText("WizardCancelYes"),
                GetLocalizedSharedText("WizardCancelNo"));

            if (navigateToCancel)
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    public override async Task Initialize()
    {
        // Called before the try block, so a failure in the base initialization propagates to the
        // caller and IsBusy is not touched.
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            await InicializarOperacion();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    public FirmaIdentidadViewModel Firma { get => _firma; set => SetProperty(ref _firma, value); }

    /// <summary>
    /// Created once and also handed to Firma in InicializarOperacion, so the signing view's button
    /// runs ExecuteFirmarCommand here.
    /// </summary>
    public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(
        async () => { await ExecuteFirmarCommand(); },
        () => CanExecuteFirmarCommand());

    /// <summary>
    /// If Firmar returns null, nothing is finalized and only the busy flag is reset. A
    /// FirmaIdentidadException still carries an OperacionFirmaFinalizar, which is turned into a
    /// finalize request and passed to Firma as a callback together with the title.
    /// </summary>
    private async Task ExecuteFirmarCommand()
    {

        try
        {
            IsBusy = true;
            var operacionFirmaFinalizar = await Firma.Firmar();
            if (operacionFirmaFinalizar != null)
                await OnFinalizarFirmarOk(operacionFirmaFinalizar);

        }
        catch (FirmaIdentidadException ex)
        {
            ErrorFirmaEliminarMetaAdobe(DataLayerBuilder.GetErrorType(ex), DataLayerBuilder.GetErrorMessage(ex));
            _log.LogDebug("Error firmando " + ex.Message);
            // The manager is resolved from the container on each use rather than kept in a field.
            var _operativasMetasManager = MvxIoCProvider.Instance.Resolve<IOperativasMetasManager>();
            var request = ex.OperacionFirmaFinalizar.ToServiceRequest();

            await Firma.OnFinalizarFirmarError(
                async () => await _operativasMetasManager.FinalizarEliminarMeta(request), Title);

        }
        catch (Exception ex)
        {
            ErrorFirmaEliminarMetaAdobe(DataLayerBuilder.GetErrorType(ex), DataLayerBuilder.GetErrorMessage(ex));
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Stays false until InicializarOperacion has created Firma, so the command cannot run after a
    /// failed or rejected start.
    /// </summary>
    private bool CanExecuteFirmarCommand()
    {
        return Firma != null && Firma.CanExecuteFirmar();
    }

    /// <summary>
    /// Resolves the manager, starts the deletion and stores the response before checking its Error
    /// flag.
    /// </summary>
    public async Task InicializarOperacion()
    {
        var _operativasMetasManager = MvxIoCProvider.Instance.Resolve<IOperativasMetasManager>();

        var request = new IniciarEliminarMetaRequest()
        {
            NombreCreador = App.Usuario.NombreCompleto,
            IdMeta = InputParameter.Meta.Id,
            IbanCuentaDestino = InputParameter.Iban
        };

        var response = await _operativasMetasManager.IniciarEliminarMeta(request);
        responseIniciar = response;

        // On a service-reported error, the service message is shown and the app returns to
        // HomeResumenViewModel; Firma is left unset.
        if (responseIniciar.Error)
        {
            await _navigationService.ShowAlertDialogAsync(responseIniciar.Mensaje,
                GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
            await _navigationService.Navigate<HomeResumenViewModel>();
        }
        else
        {
            var model = new OperacionFirmaIniciar(responseIniciar);
            Firma = FirmaIdentidadViewModel.GetInstance(model, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            // Wiring these commands makes the signing control call back into this view model,
            // which owns the finalize step and the busy state.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            // Runs last, after both commands are set on Firma.
            await Firma.InicializarFirma();
        }
    }

    /// <summary>
    /// Finalizes with the signed operation. Any EstadoFirma other than Aceptada sets hasError, but
    /// navigation to the confirmation screen still happens with that flag. Only an exception skips
    /// navigation, in which case it is tracked and handled.
    /// </summary>
    public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
    {
        try
        {
            IsBusy = true;
            var _operativasMetasManager = MvxIoCProvider.Instance.Resolve<IOperativasMetasManager>();

            var request = operacionFirmaFinalizar.ToServiceRequest();
            var res = await _operativasMetasManager.FinalizarEliminarMeta(request);
            var hasError = res.EstadoFirma != EstadoFirmaCuentasMetas.Aceptada;
            // Runs for both outcomes, with a null-conditional on the resolved service; the success
            // branch below calls it again without one.
            MvxIoCProvider.Instance.Resolve<IFileService>()?.DeletePrivateData();

            if (hasError is false)
            {
                FirmaEliminarMetaAdobe();
                MvxIoCProvider.Instance.Resolve<IFileService>().DeletePrivateData();
            }
            else
            {
                ErrorFirmaEliminarMetaAdobe(res.EstadoFirma.ToString(), res.Mensaje);
            }

            await _navigationService.Navigate<EliminarMetaConfirmacionViewModel, EliminarMetaConfirmacionViewModelArgs>
                (new EliminarMetaConfirmacionViewModelArgs()
                {
                    HasError = hasError,
                    IdOperacion = responseIniciar.IdOperacion,
                    Meta = InputParameter.Meta,
                    Flat = InputParameter?.Flat
                });
        }
        catch (Exception ex)
        {
            ErrorFirmaEliminarMetaAdobe(DataLayerBuilder.GetErrorType(ex), DataLayerBuilder.GetErrorMessage(ex));
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Lazily created toggle that flips ClaveFirmaVisible on each execution; ClaveSMSVisible below
    /// works the same way.
    /// </summary>
    public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ??= new MvxCommand(ExecuteVisualizarClaveFirmaCommand);

    private void ExecuteVisualizarClaveFirmaCommand() => ClaveFirmaVisible = !ClaveFirmaVisible;

    public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ??= new MvxCommand(ExecuteVisualizarClaveSMSCommand);

    private void ExecuteVisualizarClaveSMSCommand() => ClaveSMSVisible = !ClaveSMSVisible;

    public bool ClaveFirmaVisible { get => claveFirmaVisible; set => SetProperty(ref claveFirmaVisible, value); }
    public bool ClaveSMSVisible { get => claveSMSVisible; set => SetProperty(ref claveSMSVisible, value); }

    public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ??= new MvxAsyncCommand(
        async () => { await ExecuteReenviarSMSCommand(); });

    /// <summary>
    /// Waits 100 ms before asking Firma to resend the SMS; failures are routed to
    /// HandleTalvotixError with no analytics tracking.
    /// </summary>
    private async Task ExecuteReenviarSMSCommand()
    {
        try
        {
            IsBusy = true;
            await Task.Delay(100);
            await Firma.ReenviarSMS();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Returns true only if the user confirms and ChangePresentation returns true; when the user
    /// declines, &amp;&amp; skips the presentation change.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        var answer = await RequestCancelConfirmationFromUser(
            GetLocalizedSharedText("WizardCancelMessage"),
            GetLocalizedSharedText("WizardCancelTitle"),
            GetLocalizedSharedText("WizardCancelYes"),
            GetLocalizedSharedText("WizardCancelNo"));

        return answer && await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
    }

    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    /// <summary>
    /// Tracks the in-progress signing state as step 3 with event 3. The null-conditionals make
    /// missing InputParameter or Flat values null fields instead of throwing.
    /// </summary>
    private void FirmaEliminarMetaAdobe()
    {
        TrackState(new DataLayerBuilder()
            .WithSubsections("mis finanzas", "mis metas", "eliminar meta", "3 firma", "", "")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessStep("3")
            .WithProcessType("operativa cliente")
            .WithProcessName("eliminar meta")
            .WithProcessStatus("en curso")
            .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithEvent(3, InputParameter?.Flat?.TransactionId)
            .Build());
    }
    /// <summary>
    /// Content type becomes "error:" plus tipo, and mensaje fills the fifth subsection. For a
    /// non-accepted signature, tipo is the EstadoFirma name, so a state X gives "error:X"; process
    /// step and status are left empty.
    /// </summary>
    private void ErrorFirmaEliminarMetaAdobe(string tipo, string mensaje)
    {

        TrackState(new DataLayerBuilder()
            .WithPageContentType("error:" + tipo)
             .WithSubsections("mis finanzas", "mis metas", "eliminar meta", "error", mensaje, "")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessStep("")
            .WithProcessType("operativa cliente")
            .WithProcessName("eliminar meta")
            .WithProcessStatus("")
            .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .Build());
    }
}
