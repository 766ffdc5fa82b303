/*
 * Drives the signing step of resuming a goal (meta). On initialization it asks the goals manager
 * to start the operation and, on success, builds a FirmaIdentidadViewModel that renders the
 * signature input and calls back into this view model's sign and resend-SMS commands. A successful
 * signature goes to OnFinalizarFirmarOk, which finalizes the operation and opens the confirmation
 * screen with an error flag. The start response is kept in a field because finalization needs its
 * operation id. Back and cancel both ask the user before closing the wizard.
 */
namespace TorteZa.Core.ViewModels;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

public class ReanudarMetaFirmaViewModel : BaseWizardViewModel<ReanudarMetaFirmaViewModelArgs>
{
    /// <summary>
    /// Start response from InicializarOperacion; its IdOperacion goes to the confirmation screen,
    /// so it must be set before OnFinalizarFirmarOk runs.
    /// </summary>
    private IniciarOperacionResponse responseIniciar;

    public override bool OcultarToolbarInferior => true;

    private FirmaIdentidadViewModel _firma;
    private IMvxAsyncCommand _firmarCommand;

    /// <summary>
    /// Closes the wizard only after the user confirms the cancel dialog; declining leaves the user
    /// on the signing step.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        try
        {
            if (await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo")))
            {
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false), default);
            }
        }
        catch (Exception ex)
        {
            await this.HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
        
    }

    public ReanudarMetaFirmaViewModel() : base()
    {
        
    }
    

    /// <summary>
    /// Base initialization runs first, then the operation is started with the busy indicator on.
    /// Failures go to HandleTalvotixError with its second argument true, while the other handlers
    /// in this class pass false.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = this.GetLocalizedText("Title");
            await InicializarOperacion();
        }
        catch (Exception ex)
        {
            await this.HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusy = false;
        }
    }

    public FirmaIdentidadViewModel Firma { get => _firma; set => SetProperty(ref _firma, value); }
    
    /// <summary>
    /// Created once on first access. It can execute only when Firma exists and reports that it can
    /// sign, so it stays disabled if starting the operation failed.
    /// </summary>
    public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => { await ExecuteFirmarCommand(); }, () => CanExecuteFirmarCommand()));

    /// <summary>
    /// Firma la operacion con el servicio indicado 
    /// </summary>
    private async Task ExecuteFirmarCommand()
    {
        try
        {
            IsBusy = true;
            // A null result means nothing was signed, so no finalization or navigation happens.
            OperacionFirmaFinalizar response = await Firma.Firmar();
            if (response != null)
            {
                await OnFinalizarFirmarOk(response);
            }
        } catch (FirmaIdentidadException ex)
        {
            // Signature failures are reported to analytics first, with the type and message taken
            // from the exception.
            ErrorFirmaReanudarMetaAdobe(DataLayerBuilder.GetErrorType(ex), DataLayerBuilder.GetErrorMessage(ex));
            _log.LogDebug("Error firmando " + ex.Message);
            IOperativasMetasManager _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
            // The operation is still finalized after a signature error. The request is built from
            // the data the exception carries, and the finalize call is handed to
            // Firma.OnFinalizarFirmarError as a callback, together with the screen title.
            FinalizarOperacionRequest request = ex.OperacionFirmaFinalizar.ToServiceRequest();
            await Firma.OnFinalizarFirmarError(async () =>
            {
                await _operativasMetasManager.FinalizarReanudarMeta(request);
            }, Title);
        }
        catch (Exception e)
        {
            // Any other failure is only reported and handled generically; the operation is not
            // finalized on this path.
            ErrorFirmaReanudarMetaAdobe(DataLayerBuilder.GetErrorType(e), DataLayerBuilder.GetErrorMessage(e));
            await this.HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusy = false;
        }

    }

    private bool CanExecuteFirmarCommand()
    {
        return Firma != null && Firma.CanExecuteFirmar();
    }

    /// <summary>
    /// Starts the resume operation for the goal passed in the wizard arguments and names the
    /// logged-in user as creator.
    /// </summary>
    public async Task InicializarOperacion()
    {
        IOperativasMetasManager _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
        IniciarReanudarMetaRequest request = new()
        {
            NombreCreador = App.Usuario.NombreCompleto,
            IdMeta = InputParameter.Meta.Id
        };

        IniciarOperacionResponse response = await _operativasMetasManager.IniciarReanudarMeta(request);
        responseIniciar = response;
        // On a server-side error the user sees the server's message and is sent to the home
        // screen. Firma stays unset, so signing remains disabled.
        if (responseIniciar.Error)
        {
            await _navigationService.ShowAlertDialogAsync(responseIniciar.Mensaje, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
            // redirigimos a home
            await _navigationService.Navigate<HomeResumenViewModel>();
        }
        else
        {

            OperacionFirmaIniciar parametrosFirmaAux = new OperacionFirmaIniciar(responseIniciar);

            // Firma receives this view model's commands so the signature control triggers signing
            // and SMS resend here. InicializarFirma runs only after this wiring.
            Firma = FirmaIdentidadViewModel.GetInstance(parametrosFirmaAux, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;

            await Firma.InicializarFirma();
        }


    }

    /// <summary>
    /// Finalizes the signed operation. Unless an exception is thrown, it always opens the
    /// confirmation screen and sets HasError when the signature was not accepted.
    /// </summary>
    public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
    {
        bool firmaOk = false;

        try
        {
            IsBusy = true;

            IOperativasMetasManager _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

            FinalizarOperacionRequest request = operacionFirmaFinalizar.ToServiceRequest();
            FinalizarReanudarMetaResponse response = await _operativasMetasManager.FinalizarReanudarMeta(request);
            // Only the Aceptada state counts as success; every other EstadoFirma value is treated
            // as a failure.
            firmaOk = response.EstadoFirma == EstadoFirmaCuentasMetas.Aceptada;

            // On success, a completion event is tracked and stored private data is deleted. On
            // failure, the state's enum name and the server message are sent to analytics instead.
            if (firmaOk)
            {
                FirmaReanudarMetaAdobe();
                IFileService fileService = Mvx.IoCProvider.Resolve<IFileService>();
                fileService.DeletePrivateData();
            }
            else
            {
                ErrorFirmaReanudarMetaAdobe(response.EstadoFirma.ToString(), response.Mensaje);
            }

            // IdOperacion comes from the start response and ties the confirmation to the operation
            // started in InicializarOperacion.
            ReanudarMetaConfirmacionViewModelArgs confirmArgs = new()
            {
                HasError = !firmaOk,
                IdOperacion = responseIniciar.IdOperacion,
                Meta = InputParameter.Meta,
                Flat = InputParameter?.Flat
            };
            await _navigationService.Navigate<ReanudarMetaConfirmacionViewModel, ReanudarMetaConfirmacionViewModelArgs>(confirmArgs);

        }
        catch (Exception e)
        {
            ErrorFirmaReanudarMetaAdobe(DataLayerBuilder.GetErrorType(e), DataLayerBuilder.GetErrorMessage(e));
            await this.HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Toggles whether the signing key is shown; the SMS-code toggle below works the same way and
    /// independently.
    /// </summary>
    public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

    private void ExecuteVisualizarClaveFirmaCommand()
    {
        ClaveFirmaVisible = !ClaveFirmaVisible;
    }

    public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

    private void ExecuteVisualizarClaveSMSCommand()
    {
        ClaveSMSVisible = !ClaveSMSVisible;
    }

    private IMvxCommand visualizarClaveFirmaCommand;
    private IMvxCommand visualizarClaveSMSCommand;
    private bool claveFirmaVisible;
    private bool claveSMSVisible;
    private IMvxAsyncCommand reenviarSMSCommand;

    public bool ClaveFirmaVisible { get => claveFirmaVisible; set => SetProperty(ref claveFirmaVisible, value); }
    public bool ClaveSMSVisible { get => claveSMSVisible; set => SetProperty(ref claveSMSVisible, value); }
    public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(async () => { await ExecuteReenviarSMSCommand(); }));

    private async Task ExecuteReenviarSMSCommand()
    {
        try
        {
            // The busy flag is raised before the pause and resend, and the finally block clears it
            // even if the resend throws.
            IsBusy = true;
            await Task.Delay(100);
            await Firma.ReenviarSMS();
        }
        catch (Exception e)
        {
            await this.HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
        }
        finally
        {
            IsBusy = false;
        }
    }

    public override async Task<bool> OnCancelRequested()
    {
        // The && short-circuits, so the wizard closes only after the user confirms. The result is
        // true only when both the confirmation and the presentation change succeed.
        return await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo")) &&
                    await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false), default);
    }

    /// <summary>
    /// No page-level data layer is produced for this step; this view model sends its analytics
    /// through the two tracking methods below.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    private void FirmaReanudarMetaAdobe()
    {
        // Tracks step 3 (signature) of the resume process as in progress, with event 3 keyed by
        // the transaction id. Every Flat value is read null-safely, so a missing Flat gives null
        // fields.
        TrackState(new
            DataLayerBuilder()
            .WithSubsections("mis finanzas", "mis metas", "reanudar meta", "3 firma", "", "")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessStep("3")
            .WithProcessType("operativa cliente")
            .WithProcessName("reanudar meta")
            .WithProcessStatus("en curso")
            .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithEvent(3, InputParameter?.Flat?.TransactionId)
            .Build());
    }
    
    private void ErrorFirmaReanudarMetaAdobe(string tipo, string mensaje)
    {
        // The page content type is "error:" followed by tipo; when OnFinalizarFirmarOk calls this,
        // tipo is the EstadoFirma enum name. The message fills the fifth subsection, and step and
        // status are left empty.
        TrackState(new
            DataLayerBuilder()
            .WithPageContentType("error:" + tipo)
            .WithSubsections("mis finanzas", "mis metas", "reanudar meta", "error", mensaje, "")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessStep("")
            .WithProcessType("operativa cliente")
            .WithProcessName("reanudar meta")
            .WithProcessStatus("")
            .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .Build());
    }

}
