/*
 * Tells the customer which phone got the signing code, lets them ask for it again, and checks the
 * typed code through the onboarding manager, moving to the confirmation screen only when it is
 * accepted. The data screen sends the customer here when the state is "5" after creating the
 * process. Every step reads the current process from the onboarding manager's state instead of
 * keeping its own copy. The ClaveSms setter drives whether Accept is enabled. Leaving by
 * confirmation logs an audit event and cancels the process before going home, while Close goes
 * home without either.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// View model for the signing code screen: shows where the code was sent, allows resending it,
    /// and validates the entered code.
    /// </summary>
    public class OnBoardingTusDatosFirmaSmsViewModel : BaseViewModel
    {
        /// <summary>
        /// Reads the state, resends the code and validates it; the cancel path resolves its own
        /// instance instead of using this field.
        /// </summary>
        private readonly IOnboardingManager _onboardingManager;
        /// <summary>
        /// Unlike the two managers, this service comes in through the constructor rather than from
        /// the IoC provider.
        /// </summary>
        private readonly INotificationDeviceInfoService _deviceService;
        private readonly IEventoManager _eventoManager;
        private string _mensajeInformativo = string.Empty;
        private string _claveSms;

        /// <summary>
        /// Both managers are resolved here, so a missing container registration fails when the view
        /// model is built, not when a command runs.
        /// </summary>
        public OnBoardingTusDatosFirmaSmsViewModel(INotificationDeviceInfoService deviceService)
        {
            _onboardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
            _deviceService = deviceService;
            _eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The state is read only once, so a resend does not refresh the message even if
                // the contact changed.
                var estado = await _onboardingManager.GetEstado();

                // A null state or contact leaves the phone out of the message instead of throwing.
                MensajeInformativo = string.Format(GetLocalizedText("InfoSms"), estado?.Contacto?.Telefono);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string MensajeInformativo
        {
            get { return _mensajeInformativo; }

            set { SetProperty(ref _mensajeInformativo, value); }
        }

        /// <summary>
        /// Starts as null; CanExecuteAceptarCommand treats null like empty text, so Accept stays
        /// disabled until something is typed.
        /// </summary>
        public string ClaveSms
        {
            get { return _claveSms; }

            set
            {
                // The Accept button is refreshed only when the value actually changed.
                if (SetProperty(ref _claveSms, value))
                {
                    OnClaveSmsChanged();
                }
            }
        }

        /// <summary>
        /// Reading AceptarCommand here builds the command on first use, so the setter also works
        /// before the view has bound it.
        /// </summary>
        private void OnClaveSmsChanged()
        {
            AceptarCommand.RaiseCanExecuteChanged();
        }

        #region REENVIAR_SMS_COMMAND

        private IMvxAsyncCommand _reenviarSmsCommand;

        /// <summary>
        /// The command is built on first access and then reused, so RaiseCanExecuteChanged and the
        /// bound button refer to the same instance.
        /// </summary>
        public IMvxAsyncCommand ReenviarSmsCommand => _reenviarSmsCommand ?? (_reenviarSmsCommand = new MvxAsyncCommand(async () => { await ExecuteReenviarSmsCommand(); },
                () => { return CanExecuteReenviarSmsCommand(); }));

        private async Task ExecuteReenviarSmsCommand()
        {
            try
            {
                IsBusy = true;
                // If the request throws, the confirmation alert is skipped and only the error
                // handler runs.
                await _onboardingManager.TusDatosSolicitarClaveSMS();
                // The alert is not awaited, so busy is cleared while it may still be showing.
                _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("MensajeEnvioSMS"), GetLocalizedSharedText("TituloEnvioSMS"), "OK");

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
        /// Resend is always enabled, so each tap sends a new request with nothing limiting the
        /// rate.
        /// </summary>
        private bool CanExecuteReenviarSmsCommand()
        {
            return true;
        }
        #endregion

        #region ACEPTAR_COMMAND

        private IMvxAsyncCommand _aceptarCommand;

        /// <summary>
        /// Can-execute depends only on ClaveSms, which is refreshed from its setter.
        /// </summary>
        public IMvxAsyncCommand AceptarCommand => _aceptarCommand ?? (_aceptarCommand = new MvxAsyncCommand(async () => { await ExecuteAceptarCommand(); },
                () => { return CanExecuteAceptarCommand(); }));

        /// <summary>
        /// Records an audit event, then checks the code; only a valid code moves on to the
        /// confirmation screen.
        /// </summary>
        private async Task ExecuteAceptarCommand()
        {
            try
            {
                IsBusy = true;
                _deviceService.GetDeviceId();
                EstadoOnboarding estado = await _onboardingManager.GetEstado();
                // Assumes a state with a contact exists; if not, the exception goes to the error
                // handler before the code is checked.
                _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.Onboarding_ClaveSmsTusDatos, "", estado.Contacto.NumeroDocumento).LogExceptions();
                // The code is sent exactly as typed, with no trimming or format check on this
                // side.
                if (await _onboardingManager.TusDatosValidarClaveSMS(ClaveSms))
                {
                    // IsBusy stays true until this navigation finishes, because the finally block
                    // runs after the await.
                    await _navigationService.Navigate<OnBoardingTusDatosConfirmacionViewModel>();
                }
                else
                {
                    // A wrong code keeps the customer on this screen so they can retype or resend
                    // it.
                    _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("MensajeValidacionSMS"), GetLocalizedSharedText("TituloValidacionSMS"), "OK");
                }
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

        private bool CanExecuteAceptarCommand()
        {
            // An empty code cannot be submitted; any non-empty text is sent for server validation.
            return !string.IsNullOrEmpty(ClaveSms);
        }

        #endregion

        #region CERRAR_COMMAND
        private IMvxAsyncCommand _cerrarCommand;

        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => { await ExecuteCerrarCommand(); },
                () => { return CanExecuteCerrarCommand(); }));

        /// <summary>
        /// Goes home without asking for confirmation and without cancelling the process, unlike
        /// ShowMensajeEstasSeguroCommand.
        /// </summary>
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                RequestNavigateToHomePublica(false);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteCerrarCommand()
        {
            return true;
        }
        #endregion

        #region NAVIGATION_BACK_COMMAND
        private IMvxAsyncCommand navigationBackCommand;

        public IMvxAsyncCommand NavigationBackCommand => navigationBackCommand ?? (navigationBackCommand = new MvxAsyncCommand(async () => { await ExecuteNavigationBackCommand(); },
                () => { return CanExecuteNavigationBackCommand(); }));

        /// <summary>
        /// Closes only this screen; the onboarding process is left as it stands on the server.
        /// </summary>
        private async Task ExecuteNavigationBackCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteNavigationBackCommand()
        {
            return true;
        }
        #endregion

        #region VISUALIZAR_PASSWORD_COMMAND
        /// <summary>
        /// A plain synchronous command, since toggling visibility needs no awaiting or busy flag.
        /// </summary>
        private IMvxCommand _visualizarPasswordCommand;
        public IMvxCommand VisualizarPasswordCommand => _visualizarPasswordCommand ?? (_visualizarPasswordCommand = new MvxCommand(ExecuteVisualizarPasswordCommand));

        /// <summary>
        /// Only switches whether the code is shown in clear; the value is not touched.
        /// </summary>
        private void ExecuteVisualizarPasswordCommand()
        {
            // For example, the first tap sets PasswordVisible from false to true and a second tap
            // sets it back to false.
            PasswordVisible = !PasswordVisible;
        }

        /// <summary>
        /// Set only by ExecuteVisualizarPasswordCommand; starts false, so the code is hidden until
        /// the customer asks to see it.
        /// </summary>
        public bool PasswordVisible
        {
            get { return passwordVisible; }

            set { SetProperty(ref passwordVisible, value); }
        }

        private bool passwordVisible;
        #endregion

        #region SHOW_MENSAJE_ESTAS_SEGURO_COMMAND

        private IMvxAsyncCommand showMensajeEstasSeguroCommand;

        public IMvxAsyncCommand ShowMensajeEstasSeguroCommand => showMensajeEstasSeguroCommand ?? (showMensajeEstasSeguroCommand = new MvxAsyncCommand(ExecuteShowMensajeEstasSeguroCommand));

        /// <summary>
        /// Unlike the data screen, the event is logged before cancelling and requires a state with
        /// a contact; otherwise the throw skips the cancellation.
        /// </summary>
        private async Task ExecuteShowMensajeEstasSeguroCommand()
        {
            // The dialog is awaited outside the try, so only failures after confirmation go to the
            // error handler; choosing Cancelar leaves everything as it was.
            var confirmado = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"), GetLocalizedSharedText("EstasSeguro"), GetLocalizedSharedText("Salir"), GetLocalizedSharedText("Cancelar"));
            if (confirmado)
            {
                try
                {
                // One instance is kept for the cancellation while the state read resolves the
                // manager again.
                IOnboardingManager _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                var estado = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.Onboarding_Cancelado, "", estado.Contacto.NumeroDocumento).LogExceptions();
                // The cancellation is awaited before going home, so if it fails the customer stays
                // on this screen and sees the error.
                await _onBoardingManager.CancelarProceso();
                // The audit call above is not awaited, so leaving the screen does not wait for it
                // to finish.
                RequestNavigateToHomePublica(false);
                }
                catch (Exception e)
                {
                    await HandleTalvotixError(e, false);
                }
            }
        }
        #endregion

        #region AYUDA_COMMAND

        private IMvxAsyncCommand _ayudaCommand;

        /// <summary>
        /// Built without a can-execute check, so help is always available, even while IsBusy is
        /// true.
        /// </summary>
        public IMvxAsyncCommand AyudaCommand => _ayudaCommand ?? (_ayudaCommand = new MvxAsyncCommand(async () => { await ExecuteAyudaCommand(); }));

        private async Task ExecuteAyudaCommand()
        {
            try
            {
                await _navigationService.Navigate<OnBoardingAyudaViewModel>();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
        #endregion
    }
}
