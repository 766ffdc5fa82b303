/*
 * Drives the onboarding screen that starts identity recognition through an external service.
 * Initialize loads the title, image and onboarding state, and sets EsUsuarioHipotecas from that
 * state. ContinuarCommand asks the onboarding manager to start recognition. In demo mode it
 * finishes at once; otherwise it raises ReconocimientoServicioExternoRequested with the returned
 * token and user id. The screen hears back only through
 * FinalizarReconocimientoServicioExternoCommand. ReconocimientoEnMarcha disables Continuar while a
 * recognition is pending. Leaving goes either through a confirmation dialog on back navigation or
 * through the in-page dialog flagged by CajaDialogoVisible.
 */
using MvvmCross.Commands;
using MvvmCross;
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;


namespace TorteZa.Core.ViewModels
{

    /// <summary>
    /// Filled by ExecuteContinuarCommand, which copies the Token and UserId from the manager's
    /// result into a new credentials object.
    /// </summary>
    public class ReconocimientoServicioExternoRequestedEventArgs : EventArgs
    {
        public CredencialesServicioExternoReconocimiento Credenciales { get; set; }

    }

    public class OnBoardingReconocimientoWelcomeViewModel : BaseViewModel
    {
        private readonly IOnboardingManager _onboardingManager;
        private readonly INotificationDeviceInfoService _deviceService;
        private readonly IEventoManager _eventoManager;


        /// <summary>
        /// Raised only outside demo mode, and only when IniciarProcesoReconocimiento returned
        /// non-null credentials. The subscriber's outcome comes back solely through
        /// FinalizarReconocimientoServicioExternoCommand with a success flag.
        /// </summary>
        public event EventHandler<ReconocimientoServicioExternoRequestedEventArgs> ReconocimientoServicioExternoRequested;

        /// <summary>
        /// Set to true when credentials are handed to the subscriber. It is reset by the finish
        /// command, the in-page cancel command or a failure in Continuar; while it is true,
        /// ContinuarCommand cannot execute.
        /// </summary>
        private bool _ReconocimientoEnMarcha;



        private IMvxAsyncCommand _continuarCommand;
        private IMvxCommand _preguntarCancelarProcesoCommand;
        private byte[] _rutaImagen;
        /// <summary>
        /// Set by PreguntarCancelarProcesoCommand, which is disabled while it is true, and cleared
        /// by CerrarCajaDialogoCommand.
        /// </summary>
        private bool _cajaDialogoVisible;
        private IMvxCommand _cerrarCajaDialogoCommand;

        public static string BEARER_GENERAL_PRUEBAS = "<BEARER_GENERAL_PRUEBAS>";
        public static string BEARER_GENERAL_PRODUCCION = "<BEARER_GENERAL_PRODUCCION>";
        public static string BEARER_HIPOTECAS_PRUEBAS = "<BEARER_HIPOTECAS_PRUEBAS>";
        public static string BEARER_HIPOTECAS_PRODUCCION = "<BEARER_HIPOTECAS_PRODUCCION>";

        public OnBoardingReconocimientoWelcomeViewModel(INotificationDeviceInfoService deviceService)
        {
            _onboardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
            _deviceService = deviceService;
            _eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();

        }

        /// <summary>
        /// A failure at any step goes to HandleTalvotixError with true, and IsBusy is cleared in
        /// finally either way. If GetEstado throws, EsUsuarioHipotecas keeps its default of false.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                RutaImagen = await ObtenerImagen("onboardingverificacion");
                this._deviceService.GetDeviceId();
                EstadoOnboarding estado = await _onboardingManager.GetEstado();
                EsUsuarioHipotecas = estado.EsClienteHipotecas;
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

        /// <summary>
        /// Uses the navigation service's confirmation dialog rather than CajaDialogoVisible. Only
        /// on confirmation does it log the cancel event, cancel the process on the manager and go
        /// to the public home without a full logout. Declining leaves the screen untouched.
        /// Exceptions are not caught here.
        /// </summary>
        public override async Task OnBackNavigation()
        {


            bool resultado = await base._navigationService.ShowConfirmationDialogAsync(
               GetLocalizedSharedText("EstasSeguroDescripcion"),
               GetLocalizedSharedText("EstasSeguro"),
                GetLocalizedSharedText("Salir"),
                GetLocalizedSharedText("Cancelar"));

            if (resultado)
            {

                IOnboardingManager _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                EstadoOnboarding estado = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                // The document number falls back to null when the state or its Contacto is
                // missing. The audit task is not awaited, so cancelling does not wait on it.
                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(
                 EventoAuditoriaEnum.ON03_VerifiacionAnadirDNI_Cancelar,
                 "",
                 estado?.Contacto?.NumeroDocumento).LogExceptions();
                await _onBoardingManager.CancelarProceso();
                RequestNavigateToHomePublica(completeLogout: false);
            }


        }





        /// <summary>
        /// The setter always raises CanExecuteChanged on ContinuarCommand, even when the value is
        /// unchanged, so a bound button re-reads CanExecuteContinuarCommand right away.
        /// </summary>
        public bool ReconocimientoEnMarcha
        {
            get => _ReconocimientoEnMarcha;
            set
            {
                SetProperty(ref _ReconocimientoEnMarcha, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                // Built lazily on first read and reused afterwards. The false argument disallows
                // concurrent executions, so a second tap while one run is pending does not start
                // another.
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteContinuarCommand(),
                    () => CanExecuteContinuarCommand(),
                    false);

                return _continuarCommand;
            }
        }


        /// <summary>
        /// Logs the add-document audit event, then asks the manager to start recognition. The demo
        /// branch runs after that call, so the manager is asked even in demo mode.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                EstadoOnboarding estado = await _onboardingManager.GetEstado();
                _eventoManager.RegistrarEventoOnboarding(
                 EventoAuditoriaEnum.ON03_VerifiacionAnadirDNI_AnadirDoc,
                 "",
                 estado?.Contacto?.NumeroDocumento).LogExceptions();

                var credenciales = await _onboardingManager?.IniciarProcesoReconocimiento();

                // Demo mode skips the external service and finishes as if recognition succeeded.
                // That marks the process finished on the manager and navigates to
                // OnBoardingSobreMiWelcomeViewModel.
                if (ApiSettings.ModoDemoActivo)
                {
                    await ExecuteFinalizarReconocimientoServicioExternoCommand(true);
                    return;
                }

                // With null credentials outside demo mode nothing further happens: no event is
                // raised, the flag stays false and Continuar stays enabled.
                if (credenciales != null)
                {
                    // Set before the event is raised, so Continuar is already disabled even if the
                    // handler runs synchronously.
                    ReconocimientoEnMarcha = true;
                    ReconocimientoServicioExternoRequested?.Invoke(this, new ReconocimientoServicioExternoRequestedEventArgs()
                    {
                        Credenciales = new CredencialesServicioExternoReconocimiento()
                        {
                            Token = credenciales.Token,
                            UserId = credenciales.UserId
                        }
                    });

                }
            }
            catch (Exception)
            {
                // Any exception from GetEstado or from starting recognition lands here. The flag
                // is reset and the user is sent to the recognition error screen with a localized
                // message; the exception itself is not shown.
                ReconocimientoEnMarcha = false;

                EstadoOnboarding estado = await _onboardingManager.GetEstado();

                OnBoardingSobreMiFalloBaseViewModelArgs args = new OnBoardingSobreMiFalloBaseViewModelArgs()
                {
                    ErrorMessage = GetLocalizedText("MensajeErrorFalloReconocimientoHost")
                };

                await _navigationService.Navigate<OnBoardingSobreMiErrorServicioReconocimientoViewModel, OnBoardingSobreMiFalloBaseViewModelArgs>(args);

            }

        }

        /// <summary>
        /// Continuar is enabled only while no recognition is pending.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return !ReconocimientoEnMarcha;
        }



        public IMvxCommand PreguntarCancelarProcesoCommand
        {
            get
            {
                _preguntarCancelarProcesoCommand = _preguntarCancelarProcesoCommand ?? new MvxCommand(
                    () => ExecutePreguntarCancelarProcesoCommand(),
                    () => CanExecutePreguntarCancelarProcesoCommand());

                return _preguntarCancelarProcesoCommand;
            }
        }

        private void ExecutePreguntarCancelarProcesoCommand()
        {
            CajaDialogoVisible = true;
        }

        private bool CanExecutePreguntarCancelarProcesoCommand()
        {
            return !CajaDialogoVisible;
        }
        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        public bool CajaDialogoVisible
        {
            get => _cajaDialogoVisible;
            private set => SetProperty(ref _cajaDialogoVisible, value);
        }


        private IMvxAsyncCommand _cancelarProcesoCommand;
        public IMvxAsyncCommand CancelarProcesoCommand
        {
            get
            {
                _cancelarProcesoCommand = _cancelarProcesoCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteCancelarProcesoCommand(),
                    () => CanExecuteCancelarProcesoCommand(),
                    false);

                return _cancelarProcesoCommand;
            }
        }

        /// <summary>
        /// Clears the pending flag, logs the cancel-confirmed audit event and navigates to
        /// OnBoardingWelcomeNuevoClienteInicioViewModel. Unlike back navigation, it does not call
        /// CancelarProceso on the manager. Errors go to HandleTalvotixError with false.
        /// </summary>
        private async Task ExecuteCancelarProcesoCommand()
        {
            try
            {

                ReconocimientoEnMarcha = false;
                EstadoOnboarding estado = await _onboardingManager.GetEstado();
                this._eventoManager.RegistrarEventoOnboarding(
                  EventoAuditoriaEnum.ON03_VerifiacionAnadirDNI_CancelarReconocimientoSi,
                  "",
                  estado?.Contacto?.NumeroDocumento).LogExceptions();

                await _navigationService.Navigate<OnBoardingWelcomeNuevoClienteInicioViewModel>();

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteCancelarProcesoCommand()
        {
            return true;
        }
        public IMvxCommand CerrarCajaDialogoCommand
        {
            get
            {
                _cerrarCajaDialogoCommand = _cerrarCajaDialogoCommand ?? new MvxCommand(
                    () => ExecuteCerrarCajaDialogoCommand(),
                    () => CanExecuteCerrarCajaDialogoCommand());

                return _cerrarCajaDialogoCommand;
            }
        }

        private void ExecuteCerrarCajaDialogoCommand()
        {
            CajaDialogoVisible = false;
        }

        private bool CanExecuteCerrarCajaDialogoCommand()
        {
            return true;
        }

        private IMvxAsyncCommand<bool> _FinalizarReconocimientoServicioExternoCommand;
        /// <summary>
        /// Has no CanExecute predicate, so it can run at any time, including when no recognition
        /// was started.
        /// </summary>
        public IMvxAsyncCommand<bool> FinalizarReconocimientoServicioExternoCommand
        {
            get
            {
                _FinalizarReconocimientoServicioExternoCommand = _FinalizarReconocimientoServicioExternoCommand ?? new MvxAsyncCommand<bool>(
                    async (success) => await ExecuteFinalizarReconocimientoServicioExternoCommand(success));

                return _FinalizarReconocimientoServicioExternoCommand;
            }
        }

        /// <summary>
        /// The end-of-recognition audit event is logged whatever the outcome. Only when success is
        /// true is the process marked finished and the next screen opened; with false the user
        /// stays here.
        /// </summary>
        private async Task ExecuteFinalizarReconocimientoServicioExternoCommand(bool success)
        {
            try
            {
                IsBusy = true;

                this._deviceService.GetDeviceId();

                EstadoOnboarding estado = await _onboardingManager.GetEstado();
                _eventoManager.RegistrarEventoOnboarding(
                    EventoAuditoriaEnum.ON03_VerifiacionAnadirDNI_FinReconocimientoDocumental,
                    "",
                    estado?.Contacto?.NumeroDocumento).LogExceptions();

                if (success)
                {
                    await _onboardingManager.IndicarProcesoReconocimientoFinalizado();
                    await _navigationService.Navigate<OnBoardingSobreMiWelcomeViewModel>();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                // Runs after success, failure or an exception, so Continuar becomes available
                // again for a retry.
                ReconocimientoEnMarcha = false;
                ContinuarCommand.RaiseCanExecuteChanged();
                IsBusy = false;
            }
        }


        /// <summary>
        /// Set once in Initialize from the onboarding state's EsClienteHipotecas.
        /// </summary>
        private bool _EsUsuarioHipotecas;
        public bool EsUsuarioHipotecas
        {
            get => _EsUsuarioHipotecas;
            set => SetProperty(ref _EsUsuarioHipotecas, value);
        }
    }
}
