/*
 * Runs the signing step of pausing a goal. Initialize starts the operation through the goals
 * manager, builds a FirmaIdentidadViewModel from the response and hands it this view model's sign
 * and resend-SMS commands. Signing calls Firma.Firmar, finalizes the pause with the manager and
 * then navigates to the confirmation screen with a flag saying whether the signature was accepted.
 * responseIniciar is the state shared between these steps: InicializarOperacion stores it, and
 * finalizing later reads its IdOperacion. Analytics events are tracked when signing succeeds and
 * when signing or finalizing fails.
 */
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Extensions.Logging;
using MvvmCross;

namespace TorteZa.Core.ViewModels;

public class PausarMetaFirmaViewModel : BaseWizardViewModel<PausarMetaFirmaViewModelArgs>
{
    /// <summary>
    /// Set by InicializarOperacion. OnFinalizarFirmarOk reads IdOperacion from it, so finalizing
    /// depends on a start call that has already returned.
    /// </summary>
    private IniciarOperacionResponse? responseIniciar;
    private FirmaIdentidadViewModel _firma;
    public override bool OcultarToolbarInferior => true;
    /// <summary>
    /// Only a "yes" in the confirmation dialog closes the wizard. A failure in the dialog or the
    /// close goes to HandleTalvotixError with false.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        try
        {
            bool cancelar = await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo"));
            if (cancelar)
            {
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    public PausarMetaFirmaViewModel()
    {
    }

    /// <summary>
    /// IsBusy covers the whole start of the operation; any failure goes to HandleTalvotixError with
    /// true rather than the false used elsewhere.
    /// </summary>
    public override async Task Initialize()
    {
        // The base initialization finishes before IsBusy is set and before the operation starts.
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            // If the start response reports an error, this shows an alert and navigates home
            // without building Firma. Firma then stays null and FirmarCommand cannot execute.
            await this.InicializarOperacion();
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

    #region AZMX

    /// <summary>
    /// The signing control the view binds to. It is assigned only when the operation starts without
    /// error.
    /// </summary>
    public FirmaIdentidadViewModel Firma
    {
        get => _firma;
        set => SetProperty(ref _firma, value);
    }
    private IMvxAsyncCommand _firmarCommand;

    public IMvxAsyncCommand FirmarCommand
    {
        get
        {
            // The command is created once and then reused. Its can-execute check reads Firma each
            // time it runs, so the command stays disabled until Firma exists and says it can sign.
            return _firmarCommand ?? (_firmarCommand =
                    new MvxAsyncCommand(async () =>
                    {
                        await ExecuteFirmarCommand();
                    }, () => CanExecuteFirmarCommand()));
        }
    }

    private async Task ExecuteFirmarCommand()
    {
        try
        {
            IsBusy = true;
            // A null result skips finalizing, so the only remaining effect is clearing IsBusy.
            OperacionFirmaFinalizar? result = await Firma.Firmar();
            if (result != null)
            {
                await this.OnFinalizarFirmarOk(result);
            }
        }
        catch (FirmaIdentidadException fie)
        {
            // The exception carries the data needed to finalize. The error is tracked first. Then
            // Firma.OnFinalizarFirmarError receives a callback that finalizes the pause with that
            // data, along with the current Title.
            ErrorFirmaPausarMetaAdobe(DataLayerBuilder.GetErrorType(fie), DataLayerBuilder.GetErrorMessage(fie));
            _log.LogDebug("Error firmando " + fie.Message);
            IOperativasMetasManager _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
            FinalizarOperacionRequest request = fie.OperacionFirmaFinalizar.ToServiceRequest();
            await Firma.OnFinalizarFirmarError(async () => await _operativasMetasManager.FinalizarPausarMeta(request), Title);
        }
        catch (Exception ex)
        {
            // Any other failure is tracked with its type and message and then passed to the shared
            // error handler.
            ErrorFirmaPausarMetaAdobe(DataLayerBuilder.GetErrorType(ex), DataLayerBuilder.GetErrorMessage(ex));
            await HandleTalvotixError(ex, false);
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
    #endregion

    #region Flujo
    /// <summary>
    /// The start request is built from the signed-in user's full name and the id of the goal
    /// received in InputParameter.
    /// </summary>
    public async Task InicializarOperacion()
    {
        IOperativasMetasManager _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
        IniciarPausarMetaRequest iniciarPausarMetaRequest = new IniciarPausarMetaRequest
        {
            NombreCreador = App.Usuario.NombreCompleto,
            IdMeta = InputParameter.Meta.Id
        };

        IniciarOperacionResponse response = await _operativasMetasManager.IniciarPausarMeta(iniciarPausarMetaRequest);
        responseIniciar = response;


        // When the start call fails, the user is sent home instead of seeing the signing step.
        if (responseIniciar.Error)
        {
            await _navigationService.ShowAlertDialogAsync(responseIniciar.Mensaje, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
            await _navigationService.Navigate<HomeResumenViewModel>();
        }
        else
        {
            // The start response is wrapped so that FirmaIdentidadViewModel can be built from it
            // with the localized button and label texts.
            OperacionFirmaIniciar iniciarTrans = new OperacionFirmaIniciar(responseIniciar);
            Firma = FirmaIdentidadViewModel.GetInstance(iniciarTrans, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            // Firma reuses this view model's commands, so its sign and resend actions come back to
            // ExecuteFirmarCommand and ExecuteReenviarSMSCommand.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            await this.Firma.InicializarFirma();
        }
       



    }


	/// <summary>
	/// Once the finalize call returns, the user is always sent to the confirmation screen, whether
	/// or not the signature was accepted. Only an exception keeps the user here.
	/// </summary>
	public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
	{
        try
        {
            IsBusy = true;
            IOperativasMetasManager _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
            FinalizarOperacionRequest request = operacionFirmaFinalizar.ToServiceRequest();

            FinalizarPausarMetaResponse response = await _operativasMetasManager.FinalizarPausarMeta(request);

            // Every state except Aceptada counts as an error. For example, a rejected state gives
            // HasError true and an error event that carries the state's name.
            bool hasError = response.EstadoFirma != EstadoFirmaCuentasMetas.Aceptada;

            if (!hasError)
            {
                FirmaPausarMetaAdobe();
                // Private data is deleted only after an accepted signature.
                Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
            }
            else
            {
                ErrorFirmaPausarMetaAdobe(response.EstadoFirma.ToString(), response.Mensaje);
            }
            // Meta is read from InputParameter directly, while Flat is read with a
            // null-conditional and may be null.
            await _navigationService.Navigate<PausarMetaConfirmacionViewModel, PausarMetaConfirmacionViewModelArgs>(new PausarMetaConfirmacionViewModelArgs { HasError = hasError, IdOperacion = responseIniciar.IdOperacion, Meta = InputParameter.Meta, Flat = InputParameter?.Flat });
        }
        catch (Exception fie)
        {
            ErrorFirmaPausarMetaAdobe(DataLayerBuilder.GetErrorType(fie), DataLayerBuilder.GetErrorMessage(fie));
            await HandleTalvotixError(fie, false);
        }
        finally
        {
            IsBusy = false;
        }
      
    }

    #endregion

    #region BXMX Visualizarclave

    private IMvxCommand visualizarClaveFirmaCommand;
    public IMvxCommand VisualizarClaveFirmaCommand
    {
        get
        {
            return visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand =
                new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
        }
    }

    private void ExecuteVisualizarClaveFirmaCommand()
    {
        // Each run toggles whether the signing key is shown.
        ClaveFirmaVisible = !ClaveFirmaVisible;
    }

    private IMvxCommand visualizarClaveSMSCommand;
    public IMvxCommand VisualizarClaveSMSCommand
    {
        get
        {
            return visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand =
                new MvxCommand(ExecuteVisualizarClaveSMSCommand));
        }
    }

    private void ExecuteVisualizarClaveSMSCommand()
    {
        // Each run toggles whether the SMS code is shown.
        ClaveSMSVisible = !ClaveSMSVisible;
    }
    private bool claveFirmaVisible;
    public bool ClaveFirmaVisible
    {
        get { return claveFirmaVisible; }
        set
        {
            SetProperty(ref claveFirmaVisible, value);
        }
    }

    private bool claveSMSVisible;
    public bool ClaveSMSVisible
    {
        get { return claveSMSVisible; }
        set
        {
            SetProperty(ref claveSMSVisible, value);
        }
    }
    #endregion

    #region AZMX ReenviarSMS

    private IMvxAsyncCommand reenviarSMSCommand;
    public IMvxAsyncCommand ReenviarSMSCommand
    {
        get
        {
            return reenviarSMSCommand ?? (reenviarSMSCommand =
                new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand()));
        }
    }

    private async Task ExecuteReenviarSMSCommand()
    {
        try
        {
            IsBusy = true;
            // Waits 100 ms, with IsBusy already true, before asking Firma to resend the SMS.
            await Task.Delay(100);
            await Firma.ReenviarSMS();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }
    #endregion AZMX
    public override async Task<bool> OnCancelRequested()
    {
        bool result = await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo"));
        // Because of the short-circuit &&, a "no" returns false without calling
        // ChangePresentation. A "yes" returns whatever the presentation change reports.
        return result && await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
    }

    #region ANALYTICS
    /// <summary>
    /// Returns no data layer for this screen.
    /// </summary>
    public override Dictionary<string, string>? GenerarDataLayer()
    {
        return null;
    }
    /// <summary>
    /// Tracks a successful signature as step 3 of the pause flow, with status "en curso" and event
    /// 3 tied to the transaction id. Each product and process field from Flat is null when Flat is
    /// absent.
    /// </summary>
    private void FirmaPausarMetaAdobe()
    {
        DataLayerBuilder dataLayerBuilder = new DataLayerBuilder();
        Dictionary<string, string> dataLayerDic = dataLayerBuilder
            .WithSubsections("mis finanzas",
                "mis metas",
                "pausar meta",
                "3 firma",
                "",
                "")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessStep("3")
            .WithProcessType("operativa cliente")
            .WithProcessName("pausar meta")
            .WithProcessStatus("en curso")
            .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithEvent(3, InputParameter?.Flat?.TransactionId)
            .Build();
        TrackState(dataLayerDic);
    }

    /// <summary>
    /// tipo becomes the page content type behind an "error:" prefix, and mensaje goes into the
    /// fifth subsection. The process step and status are left empty.
    /// </summary>
    private void ErrorFirmaPausarMetaAdobe(string tipo, string mensaje)
    {
        DataLayerBuilder dataLayerBuilder = new DataLayerBuilder();
        Dictionary<string, string> dataLayerDic = dataLayerBuilder
            .WithPageContentType($"error:{tipo}")
            .WithSubsections("mis finanzas",
                "mis metas",
                "pausar meta",
                "error",
                mensaje,
                "")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessStep("")
            .WithProcessType("operativa cliente")
            .WithProcessName("pausar meta")
            
            .WithProcessStatus("")
            .WithProcessTerm(InputParameter?.Flat?.ProcessTerm)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .Build();
        TrackState(dataLayerDic);
    }


    #endregion

}
