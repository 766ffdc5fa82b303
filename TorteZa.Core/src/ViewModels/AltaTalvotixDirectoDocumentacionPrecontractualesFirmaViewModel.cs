/*
 * Drives the screen where the user signs the pre-contract documents with an SMS code. Initialize
 * asks IAltaTalvotixDirectoManager to start the signature and then sends the step-5 analytics
 * state. ClaveSms enables FirmarCommand once it is non-empty. Signing checks the state, records an
 * onboarding audit event and then calls the manager. On success it navigates to the confirmation
 * screen, and otherwise it shows an alert and keeps the user here. ReenviarSmsCommand requests a
 * new code, and back navigation asks for confirmation before returning to the root screen.
 */
using MvvmCross.Commands;
using MvvmCross.Presenters.Hints;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// ViewModelArgs para el ViewModel de Pantalla @*<AntesDePersonalizar>*@Firmar Documentos Precontractuales@*</AntesDePersonalizar>*@
/// </summary>
public class AltaTalvotixDirectoDocumentacionPrecontractualesFirmaViewModelArgs : BaseViewModelArgs
{
}

/// <summary>
/// ViewModel para Pantalla @*<AntesDePersonalizar>*@Firmar Documentos Precontractuales@*</AntesDePersonalizar>*@
/// </summary>
public class AltaTalvotixDirectoDocumentacionPrecontractualesFirmaViewModel : BaseReturnableWizardViewModel<AltaTalvotixDirectoDocumentacionPrecontractualesFirmaViewModelArgs>
{
    #region Injected services
    private readonly IAltaTalvotixDirectoManager _altaTalvotixDirectoManager;

    #endregion Injected services

    #region Private variables
    private string _claveSms;
    private IMvxAsyncCommand? _reenviarSmsCommand;
    private IMvxAsyncCommand? _firmarCommand;
    /// <summary>
    /// Backs the toggle that shows or hides the entered code in the view through ClaveSmSVisible.
    /// </summary>
    private IMvxCommand? visualizarClaveSmSCommand;
    private bool claveSmSVisible;
    #endregion Private variables

    protected override bool IsNonReturnableCheckpoint => false;

    /// <summary>
    /// Constructor
    /// </summary>
    public AltaTalvotixDirectoDocumentacionPrecontractualesFirmaViewModel()
    {
        _altaTalvotixDirectoManager = MvvmCross.Mvx.IoCProvider.Resolve<IAltaTalvotixDirectoManager>();
    }

    /// <summary>
    /// Se llama al terminar la inicialización, ideal para hacer la llamada de carga de datos.
    /// </summary>
    public async override Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");
            // The signature request is made before analytics is sent, so a failure skips tracking
            // and goes to HandleTalvotixError with true.
            await _altaTalvotixDirectoManager.SolicitarFirmaDocumentacionPrecontractuales();

            AltaIBDValidarSMSFlat();

        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception, true);
        }
        finally { IsBusy = false; }
    }

    public override Dictionary<string, string>? GenerarDataLayer()
    {
        return null;
    }


    #region Data Properties

    public string ClaveSms
    {
        get { return _claveSms; }
        set
        {
            SetProperty(
                ref _claveSms,
                value,
                "ClaveSms");
            // Re-evaluates FirmarCommand on every change, so clearing the code disables signing
            // again.
            FirmarCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Command para el evento ReenviarSmsCommand.
    /// </summary>
    public IMvxAsyncCommand ReenviarSmsCommand
    {
        get
        {
            return _reenviarSmsCommand = _reenviarSmsCommand ?? new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteReenviarSmsCommand();
                },
                () =>
                {
                    return CanExecuteReenviarSmsCommand();
                });
        }
    }

    /// <summary>
    /// Método que ejecuta el comando ReenviarSms
    /// </summary>
    private async Task ExecuteReenviarSmsCommand()
    {
        try
        {
            IsBusy = true;

            await _altaTalvotixDirectoManager.SolicitarNuevoSMSFirmaDocumentacionPrecontractuales();
            // The alert is awaited, so IsBusy stays set until the dialog task completes.
            await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("MensajeEnvioSMS"), GetLocalizedSharedText("TituloEnvioSMS"), "OK");
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
        finally
        {
            IsBusy = false;
        }

    }


    /// <summary>
    /// Comprueba si el comando ReenviarSms puede ser ejecutado.
    /// </summary>
    private bool CanExecuteReenviarSmsCommand()
    {
        return true;
    }

    /// <summary>
    /// Command para el evento FirmarCommand.
    /// </summary>
    public IMvxAsyncCommand FirmarCommand
    {
        get
        {
            return _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteFirmarCommand();
                },
                () =>
                {
                    return CanExecuteFirmarCommand();
                });
        }
    }

    /// <summary>
    /// Método que ejecuta el comando Firmar
    /// </summary>
    private async Task ExecuteFirmarCommand()
    {
        try
        {
            // Inicia el loading
            IsBusy = true;

            // The state is fetched before signing, and again after an error in the catch block.
            await _altaTalvotixDirectoManager.GetEstado();

            // Evento onboarding
            if (App.Usuario is null)
            {
                // The audit event depends on whether App.Usuario is null: the Post event is used
                // when it is null and the Login event otherwise. The call is not awaited, and
                // LogExceptions wraps it so signing does not wait for it.
                _ = Services.TaskExtensions.LogExceptions(MvvmCross.Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.OnboardingFirmaDocumentosPrecontractualesPost, "", "00000"));
            }
            else
            {
                _ = Services.TaskExtensions.LogExceptions(MvvmCross.Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.OnboardingFirmaDocumentosPrecontractualesLogin, "", "00000"));
            }

            // Changes the loading text shown during the long signing call.
            CargandoStr = GetLocalizedText("GenerandoDocumentos");
            // The code typed by the user is passed as the signing key. The boolean result decides
            // between navigation and the alert.
            var firmaOk = await _altaTalvotixDirectoManager.FirmarDocumentacionPrecontractuales(ClaveSms);
            if (firmaOk)
            {
                await _navigationService.Navigate<AltaTalvotixDirectoDocumentacionConfirmadaViewModel>();
            }
            else
            {
                // A false result keeps the user on this screen so the code can be corrected or
                // resent. The alert is not awaited.
                _ = _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("MensajeValidacionSMS"), GetLocalizedSharedText("TituloValidacionSMS"), "OK");
            }
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
            // The state is refreshed after the error has been handled. If this call throws, the
            // exception leaves the method, but finally still clears IsBusy.
            await _altaTalvotixDirectoManager.GetEstado();
        }
        finally { IsBusy = false; }
    }


    /// <summary>
    /// Comprueba si el comando Firmar puede ser ejecutado.
    /// </summary>
    private bool CanExecuteFirmarCommand()
    {
        // Both null and "" disable signing. Whitespace-only codes are still accepted.
        return !string.IsNullOrEmpty(ClaveSms);
    }

    /// <summary>
    /// Command para el evento VisualizarClaveSmSCommand.
    /// </summary>
    public IMvxCommand VisualizarClaveSmSCommand
    {
        get
        {
            // Created with no can-execute predicate, so the toggle is always available.
            return visualizarClaveSmSCommand = visualizarClaveSmSCommand ?? new MvxCommand(ExecuteVisualizarClaveSmSCommand);
        }
    }

    /// <summary>
    /// Método que ejecuta el comando VisualizarClaveSmS
    /// </summary>
    private void ExecuteVisualizarClaveSmSCommand()
    {
        ClaveSmSVisible = !ClaveSmSVisible;
    }

    public bool ClaveSmSVisible
    {
        get { return claveSmSVisible; }
        set
        {
            SetProperty(ref claveSmSVisible, value);
        }
    }

    public async override Task OnBackNavigation()
    {
        // A confirmation dialog is shown with localized text and exit/cancel buttons, and its task
        // is stored before being awaited.
        var salirDialogoConfirmacionTask = _navigationService.ShowConfirmationDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"), GetLocalizedSharedText("EstasSeguro"), GetLocalizedSharedText("Salir"), GetLocalizedSharedText("Cancelar"));
        var salirDialogoConfirmacion = await salirDialogoConfirmacionTask;
        // Cancelling leaves the user on this screen and does nothing else.
        if (salirDialogoConfirmacion)
        {
            // Confirming pops the whole navigation stack to its root rather than going back one
            // screen.
            await _navigationService.ChangePresentation(new MvxPopToRootPresentationHint(false));
        }
    }
    #endregion Data Commands

    #region Methods
    private void AltaIBDValidarSMSFlat()
    {
        AdobeAnalyticsService.DataLayerBuilder dataLayer = new AdobeAnalyticsService.DataLayerBuilder();

        // The step number 5 appears both in WithProcessStep and in WithEvent. WithEvent uses an
        // empty string when there is no transaction ID.
        dataLayer.WithSubsections("talvotix directo", "alta", "5 validar sms", "", "", "")
            .WithProcessType("talvotix directo")
            .WithProcessName("alta")
            .WithProductName("talvotix directo")
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithProcessStep("5")
            .WithProcessStatus("en curso")
            .WithEvent(5, InputParameter?.Flat?.TransactionId ?? "");

        // Called once per Initialize, and only after the signature request succeeded.
        TrackState(dataLayer.Build());

    }
    #endregion Methods

}
