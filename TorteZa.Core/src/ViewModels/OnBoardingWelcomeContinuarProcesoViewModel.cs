/*
 * Runs the welcome screen shown when an onboarding process can be resumed. Initialization loads
 * the title and image, then queries the device id. The commands let the user resume or abandon the
 * process. Resuming reads the saved state from the onboarding manager and turns its Estado code
 * into navigation to the screen where the flow continues, building arguments for screens that need
 * them. Abandoning calls CancelarProceso and then asks for the public home.
 * PreguntarCancelarProceso confirms first, CancelarProceso does not, and ShowMensajeEstasSeguro
 * navigates home after confirming without cancelling anything.
 */
namespace TorteZa.Core.ViewModels
{
    using System;
    using System.Threading.Tasks;
    using TorteZa.Core.JaltatixManagers;
    using TorteZa.Core.Models;
    using TorteZa.Core.Services;
    using MvvmCross;
    using MvvmCross.Commands;
    using MvvmCross.ViewModels;

    public class OnBoardingWelcomeContinuarProcesoViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved from the MvvmCross IoC container rather than injected through the constructor;
        /// every state read and cancellation below goes through it.
        /// </summary>
        private readonly IOnboardingManager _onboardingManager;
        private readonly INotificationDeviceInfoService _deviceService;

        /// <summary>
        /// Holds raw image bytes rather than a path, and is exposed to the view through RutaImagen.
        /// </summary>
        private byte[] _rutaImagen;

        private IMvxAsyncCommand _continuarProcesoCommand;
        private IMvxAsyncCommand _preguntarCancelarProcesoCommand;
        private IMvxAsyncCommand _cancelarProcesoCommand;

        /// <summary>
        /// Read by OnBackNavigation to decide whether a back press closes the dialog or leaves the
        /// screen.
        /// </summary>
        private bool _cajaDialogoVisible;
        private IMvxCommand _cerrarCajaDialogoCommand;
        private IMvxAsyncCommand showMensajeEstasSeguroCommand;

        public OnBoardingWelcomeContinuarProcesoViewModel(
            INotificationDeviceInfoService deviceService)
        {
            // Resolved at construction, so IOnboardingManager must already be registered in the
            // container before this view model is created, or Resolve throws.
            _onboardingManager =
                MvvmCross
                    .Mvx
                    .IoCProvider
                    .Resolve<IOnboardingManager>();

            _deviceService = deviceService;
        }

        public override async Task Initialize()
        {
            // The base initialization is awaited first, so anything it sets up exists before the
            // title and image are loaded.
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                RutaImagen =
                    await ObtenerImagen("onboardingcontinuamos");

                CajaDialogoVisible = false;

                // Called after the image has loaded; an exception here still reaches the catch
                // below.
                _deviceService.GetDeviceId();
            }
            catch (Exception ex)
            {
                // Passes true as the second argument, while the command handlers in this class
                // pass false.
                await HandleTalvotixError(
                    ex,
                    true,
                    "Client Operation",
                    "",
                    -1,
                    "https://www.banco.example/forms/informacion");
            }
            finally
            {
                // Runs after success and after a handled error, so the busy indicator never stays
                // on.
                IsBusy = false;
            }
        }

        public override async Task OnBackNavigation()
        {
            // A back press while the dialog is open only dismisses the dialog; the screen closes
            // only when no dialog is showing.
            if (CajaDialogoVisible)
            {
                CerrarCajaDialogoCommand.Execute();
            }
            else
            {
                await _navigationService.Close(this);
            }
        }

        #region Properties

        public byte[] RutaImagen
        {
            get { return _rutaImagen; }
            set { SetProperty(ref _rutaImagen, value); }
        }

        public IMvxAsyncCommand ContinuarProcesoCommand
        {
            get
            {
                // The ??= builds the command once, so every binding shares the same instance and
                // CanExecute delegate.
                _continuarProcesoCommand ??= new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteContinuarProcesoCommand();
                    },
                    () => CanExecuteContinuarProcesoCommand());
                return _continuarProcesoCommand;
            }
        }

        private async Task ExecuteContinuarProcesoCommand()
        {
            try
            {
                // Any exception raised while reading the state or navigating ends in the catch,
                // and the user stays on this screen. That includes a null state, or a null
                // SobreMiInformacionLaboral in case "15".
                var estadoProceso =
                    await _onboardingManager.GetEstado();

                await NavegarSegunEstadoProceso(estadoProceso);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(
                    ex,
                    false,
                    "Client Operation",
                    "",
                    -1,
                    "https://www.banco.example/forms/informacion");
            }
        }

        /// <summary>
        /// Always true, so the continue button is never disabled by this command.
        /// </summary>
        private bool CanExecuteContinuarProcesoCommand()
            => true;

        public IMvxAsyncCommand PreguntarCancelarProcesoCommand =>
            _preguntarCancelarProcesoCommand ??= new MvxAsyncCommand(
                () => ExecutePreguntarCancelarProcesoCommand(),
                () => CanExecutePreguntarCancelarProcesoCommand());

        private async Task ExecutePreguntarCancelarProcesoCommand()
        {
            var confirmationResult =
                await _navigationService.ShowConfirmationDialogAsync(
                    GetLocalizedText("DescripcionMensaje"),
                    GetLocalizedText("TitleMensaje"),
                    GetLocalizedText("Salir"),
                    GetLocalizedText("Cancelar"));

            // Only a confirmed dialog cancels; declining leaves the process untouched. There is no
            // try/catch here, so if CancelarProceso throws, the exception propagates to the
            // command and the home navigation is skipped.
            if (confirmationResult)
            {
                await Mvx.IoCProvider.Resolve<IOnboardingManager>().CancelarProceso();
                RequestNavigateToHomePublica(false);
            }
        }

        private bool CanExecutePreguntarCancelarProcesoCommand() => true;

        public IMvxAsyncCommand CancelarProcesoCommand
        {
            get
            {
                _cancelarProcesoCommand ??= new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteCancelarProcesoCommand();
                    },
                    () => CanExecuteCancelarProcesoCommand());
                return _cancelarProcesoCommand;
            }
        }

        /// <summary>
        /// Cancels immediately, with no confirmation dialog, and shows the busy indicator while the
        /// manager call runs.
        /// </summary>
        private async Task ExecuteCancelarProcesoCommand()
        {
            try
            {
                IsBusy = true;

                await _onboardingManager
                    .CancelarProceso();

                // Reached only after CancelarProceso completes; a failure jumps to the catch and
                // the user is not sent home.
                RequestNavigateToHomePublica(false);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(
                        ex,
                        false,
                        "Client Operation",
                        "",
                        -1,
                        "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteCancelarProcesoCommand()
            => true;

        public bool CajaDialogoVisible
        {
            get { return _cajaDialogoVisible; }
            // The setter is private, so only this class can change whether the dialog counts as
            // visible.
            private set { SetProperty(ref _cajaDialogoVisible, value); }
        }

        public IMvxCommand CerrarCajaDialogoCommand
        {
            get
            {
                _cerrarCajaDialogoCommand ??= new MvxCommand(
                    () => ExecuteCerrarCajaDialogoCommand(),
                    () => CanExecuteCerrarCajaDialogoCommand());
                return _cerrarCajaDialogoCommand;
            }
        }

        /// <summary>
        /// Only hides the dialog; it does not touch the onboarding process.
        /// </summary>
        private void ExecuteCerrarCajaDialogoCommand()
        {
            CajaDialogoVisible = false;
        }

        private bool CanExecuteCerrarCajaDialogoCommand()
            => true;

        #endregion

        /// <summary>
        /// Matches Estado by exact string comparison, so values such as "03" or " 3" do not hit a
        /// case and fall to default. A null Estado also falls to default. Several codes share a
        /// destination, for example "3", "4", "5" and "7" all open the SMS signature screen.
        /// </summary>
        private async Task NavegarSegunEstadoProceso(
            EstadoOnboarding estadoProceso)
        {
            switch (estadoProceso.Estado)
            {
                case "3":
                case "4":
                case "5":
                case "7":
                    await _navigationService.Navigate<OnBoardingTusDatosFirmaSmsViewModel>();
                    break;

                case "6":
                case "8":
                case "9":
                case "16":
                    await _navigationService.Navigate<OnBoardingReconocimientoWelcomeViewModel>();
                    break;

                case "10":
                    await _navigationService.Navigate<OnBoardingSobreMiWelcomeViewModel>();
                    break;

                case "11":
                    await _navigationService.Navigate<OnBoardingSobreMiDatosPersonalesViewModel>();
                    break;

                case "12":
                    await _navigationService.Navigate<OnBoardingSobreMiDomicilioViewModel>();
                    break;

                case "13":
                    await _navigationService.Navigate<OnBoardingSobreMiOficinaViewModel>();
                    break;

                case "14":
                    await _navigationService.Navigate<OnBoardingSobreMiInfoLaboralViewModel>();
                    break;

                case "15":
                    // The administrator flag is checked before the mortgage flag, so when both are
                    // true the administrator welcome screen wins.
                    if (estadoProceso.EsAdministradorComunidad)
                    {
                        // PermiteAltaCompleta is true unless TipoActividadId equals 3. For
                        // example, 2 gives true and 3 gives false.
                        var args = new OnBoardingAdministradorComunidadesWelcomeViewModelArgs()
                        {
                            PermiteAltaCompleta = (estadoProceso.SobreMiInformacionLaboral.TipoActividadId != 3)
                        };

                        await _navigationService
                            .Navigate<OnBoardingAdministradorComunidadesWelcomeViewModel,
                                OnBoardingAdministradorComunidadesWelcomeViewModelArgs>(args);
                    }
                    else if (estadoProceso.EsSoloHipotecario)
                    {
                        var args = new OnBoardingHipotecasWelcomeViewModelArgs()
                        {
                            PermiteAltaCompleta = (estadoProceso.SobreMiInformacionLaboral.TipoActividadId != 3)
                        };

                        await _navigationService
                            .Navigate<OnBoardingHipotecasWelcomeViewModel,
                                OnBoardingHipotecasWelcomeViewModelArgs>(args);
                    }
                    else
                    {
                        // Here EsAltaParcial is always false, whereas case "18" copies the value
                        // from the state.
                        var args = new OnBoardingDocumentacionWelcomeViewModelArgs()
                        {
                            EsAltaParcial = false
                        };

                        await _navigationService
                            .Navigate<OnBoardingDocumentacionWelcomeViewModel,
                                OnBoardingDocumentacionWelcomeViewModelArgs>(args);
                    }
                    break;

                case "18":
                    {
                        // Forwards the state's EsAltaParcial unchanged to the declaration screen.
                        var args = new OnBoardingDocumentacionDeclaracionDatosViewModelArgs()
                        {
                            EsAltaParcial = estadoProceso.EsAltaParcial
                        };

                        await _navigationService
                            .Navigate<OnBoardingDocumentacionDeclaracionDatosViewModel,
                                OnBoardingDocumentacionDeclaracionDatosViewModelArgs>(args);
                    }
                    break;

                // Opens the precontractual documentation screen with no arguments.
                case "19":
                    await _navigationService
                        .Navigate<OnBoardingDocumentacionPrecontractualViewModel>();
                    break;

                case "20":
                case "22":
                    await _navigationService
                        .Navigate<OnBoardingDocumentacionFirmaSmsViewModel>();
                    break;

                case "21":
                    // The same code leads to two confirmation screens, chosen by EsAltaParcial.
                    if (estadoProceso.EsAltaParcial)
                    {
                        await _navigationService
                            .Navigate<OnBoardingDocumentacionConfirmadoAltaParcialViewModel>();
                    }
                    else
                    {
                        await _navigationService
                            .Navigate<OnBoardingDocumentacionConfirmadoViewModel>();
                    }
                    break;

                case "17":
                    await _navigationService
                        .Navigate<OnBoardingSobreMiValidandoViewModel>();
                    break;

                case "30":
                    await _navigationService
                            .Navigate<OnBoardingSobreMiPromocionPreguntaViewModel>();
                    break;

                case "33":
                    {
                        // Cancellation is awaited before the error screen opens. If it throws, no
                        // navigation happens and the catch in ExecuteContinuarProcesoCommand
                        // handles the error.
                        await _onboardingManager
                            .CancelarProceso();

                        // The error screen receives its message as localized text looked up under
                        // "ParaCompletarTuAlta".
                        var args = new OnBoardingSobreMiFalloBaseViewModelArgs()
                        {
                            ErrorMessage = GetLocalizedText("ParaCompletarTuAlta")
                        };

                        await _navigationService
                            .Navigate<OnBoardingSobreMiErrorServicioReconocimientoViewModel,
                                OnBoardingSobreMiFalloBaseViewModelArgs>(args);
                    }
                    break;

                // Any code not listed above restarts the flow at the new-client start screen.
                default:
                    await _navigationService
                        .Navigate<OnBoardingWelcomeNuevoClienteInicioViewModel>();
                    break;
            }
        }

        /// <summary>
        /// No CanExecute delegate is given, so this command is always executable.
        /// </summary>
        public IMvxAsyncCommand ShowMensajeEstasSeguroCommand =>
        showMensajeEstasSeguroCommand ??= new MvxAsyncCommand(ExecuteShowMensajeEstasSeguroCommand);

        /// <summary>
        /// Uses the custom confirmation dialog with two extra false arguments and passes "Cancelar"
        /// before "Salir". Unlike PreguntarCancelarProceso, it never calls CancelarProceso;
        /// confirming only navigates home and leaves the process state as it was.
        /// </summary>
        private async Task ExecuteShowMensajeEstasSeguroCommand()
        {
            var confirmationResult =
                await _navigationService.ShowConfirmationCustomDialogAsync(
                    GetLocalizedText("DescripcionMensaje"),
                    GetLocalizedText("TitleMensaje"),
                    GetLocalizedText("Cancelar"),
                    GetLocalizedText("Salir"),
                    false,
                    false);

            if (confirmationResult)
            {
                // Reached only when the dialog returns true; otherwise the user stays on this
                // screen.
                RequestNavigateToHomePublica(false);
            }
        }
    }
}
