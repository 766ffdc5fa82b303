/*
 * Runs the step where the user types the SMS code that signs the onboarding documentation.
 * Initialize reads the onboarding state to show the last four digits of the contact phone. The
 * user can then ask for a resend, type the code, show or hide it, and sign. Each change to
 * ClaveSms re-checks FirmarCommand, so signing is enabled only while the code is non-empty. An
 * accepted code leads to one of two confirmation view models, chosen by EsAltaParcial in the state
 * read just before sending. Back navigation and the exit command share one confirmation dialog; if
 * the user accepts, it logs an audit event, cancels the process and returns to the public home.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{

    public class OnBoardingDocumentacionFirmaSmsViewModel : BaseViewModel
    {
        private readonly IOnboardingManager _onboardingManager;
        private readonly IEventoManager _eventoManager;

        IMvxAsyncCommand? _reenviarSmsCommand;
        IMvxAsyncCommand? _firmarCommand;
        IMvxAsyncCommand? _ayudaCommand;

        string _mensajeInformativo = string.Empty;
        /// <summary>
        /// Starts as null. CanExecuteFirmarCommand treats null and empty the same, so Firmar stays
        /// disabled until a code is typed.
        /// </summary>
        string _claveSms;
        IMvxCommand? visualizarClaveSMSCommand;
        bool claveSMSVisible;
        IMvxAsyncCommand? showMensajeEstasSeguroCommand;

        /// <summary>
        /// Both services come from the MvvmCross container when the view model is built, so
        /// IOnboardingManager and IEventoManager must be registered before this view model is
        /// created.
        /// </summary>
        public OnBoardingDocumentacionFirmaSmsViewModel()
        {
            _onboardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
            _eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                EstadoOnboarding estadoOnboarding = await _onboardingManager.GetEstado();

                // If the state, its contact or the phone is missing, MensajeInformativo keeps its
                // empty starting value and no digits are shown.
                if (estadoOnboarding != null && estadoOnboarding.Contacto != null && !string.IsNullOrEmpty(estadoOnboarding.Contacto.Telefono))
                {
                    // Keeps the last four characters: a nine-character phone gives Substring(5),
                    // which is the characters at indexes 5 to 8.
                    var telefonoReducido = estadoOnboarding?.Contacto?.Telefono.Substring(estadoOnboarding.Contacto.Telefono.Length - 4);
                    MensajeInformativo = string.Format(GetLocalizedText("TeVamosAEnviarSMS"),telefonoReducido );
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string MensajeInformativo
        {
            get => _mensajeInformativo;
            private set => SetProperty(ref _mensajeInformativo, value);
        }

        public string ClaveSms
        {
            get => _claveSms;
            set
            {
                // SetProperty returns true only when the value really changes, so the command is
                // re-checked only on real edits.
                if (SetProperty(ref _claveSms, value))
                {
                    OnClaveSmsChanged();
                }
            }
        }

        /// <summary>
        /// Raising CanExecuteChanged makes bound controls query CanExecuteFirmarCommand again,
        /// which enables Firmar once a code is typed and disables it when the field is cleared.
        /// </summary>
        private void OnClaveSmsChanged()
        {
            ((IMvxCommand)FirmarCommand).RaiseCanExecuteChanged();
        }

        public IMvxAsyncCommand ReenviarSmsCommand
        {
            get
            {
                // The command is created once and cached. The final false turns off concurrent
                // runs, so a second tap during a resend does not start another request.
                _reenviarSmsCommand = _reenviarSmsCommand ?? new MvxAsyncCommand(async () => await ExecuteReenviarSmsCommand(),
                                                                                 () => CanExecuteReenviarSmsCommand(),
                                                                                 false);
                return _reenviarSmsCommand;
            }
        }

        private async Task ExecuteReenviarSmsCommand()
        {
            IsBusy = true;

            try
            {
                // The sent alert appears only after the request completes. If the request fails,
                // the error handler runs and no alert is shown.
                await _onboardingManager.DocumentacionSolicitarClaveSms();
                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("MensajeEnvioSMS"), GetLocalizedSharedText("TituloEnvioSMS"), GetLocalizedSharedText("Ok"));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteReenviarSmsCommand()
        {
            return true;
        }

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(async () => await ExecuteFirmarCommand(),
                                                                                () => CanExecuteFirmarCommand(),
                                                                                false);
                return _firmarCommand;
            }
        }

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusyDocumento = true;

                // The state is read before the code is submitted, and its EsAltaParcial flag later
                // picks the confirmation screen.
                var estado = await _onboardingManager.GetEstado();
                // The audit call is not awaited: its task is handed to LogExceptions and signing
                // goes on at once.
                _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.OnboardingClickBotonFirmaSMS, "", estado.Contacto!.NumeroDocumento!).LogExceptions();

                CargandoStr = GetLocalizedText("FormalizandoBanca");
                // A false result means the code was rejected. The user stays here and sees the
                // validation alert, with ClaveSms left as typed.
                if (await _onboardingManager.DocumentacionEnviarClaveSms(ClaveSms))
                {
                    if (estado.EsAltaParcial)
                    {
                        await _navigationService.Navigate<OnBoardingDocumentacionConfirmadoAltaParcialViewModel>();
                    }
                    else
                    {
                        await _navigationService.Navigate<OnBoardingDocumentacionConfirmadoViewModel>();
                    }
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("MensajeValidacionSMS"), GetLocalizedSharedText("TituloValidacionSMS"), GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return !String.IsNullOrEmpty(ClaveSms);
        }

        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                visualizarClaveSMSCommand = visualizarClaveSMSCommand ?? new MvxCommand(ExecuteVisualizarClaveSMSCommand);
                return visualizarClaveSMSCommand;
            }
        }

        private void ExecuteVisualizarClaveSMSCommand()
        {
            // Flips the flag on each use, and the setter raises property change for the view.
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { SetProperty(ref claveSMSVisible, value); }
        }

        public IMvxAsyncCommand ShowMensajeEstasSeguroCommand
        {
            get
            {
                showMensajeEstasSeguroCommand = showMensajeEstasSeguroCommand ?? new MvxAsyncCommand(ExecuteShowMensajeEstasSeguroCommand);
                return showMensajeEstasSeguroCommand;
            }
        }

        private async Task ExecuteShowMensajeEstasSeguroCommand()
        {
            var result = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"),
                                                                             GetLocalizedSharedText("EstasSeguro"),
                                                                             GetLocalizedSharedText("Salir"),
                                                                             GetLocalizedSharedText("Cancelar"), false, false);

            // Only a true result from the dialog goes on to cancel the process; otherwise nothing
            // happens.
            if (result)
            {
                try
                {
                // The managers used below are resolved from the container in this block, not taken
                // from the constructor fields.
                IOnboardingManager _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();

                var estado = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                IEventoManager _eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
                // The audit event is logged before CancelarProceso, so it is attempted even if
                // cancelling fails later.
                _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.OnboardingRealizarAccionOtro, "", estado.Contacto!.NumeroDocumento!).LogExceptions();

                await _onBoardingManager.CancelarProceso();
                // The navigation home runs only after CancelarProceso completes. An exception from
                // the state read or from cancelling goes to the error handler instead.
                RequestNavigateToHomePublica();
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex, false, "Client Operation");
                }
            }
        }

        public IMvxAsyncCommand AyudaCommand
        {
            get
            {
                _ayudaCommand = _ayudaCommand ?? new MvxAsyncCommand(async () => await ExecuteAyudaCommand());
                return _ayudaCommand;
            }
        }

        private async Task ExecuteAyudaCommand()
        {
            try
            {
                await _navigationService.Navigate<OnBoardingAyudaViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }

        }

        /// <summary>
        /// Back navigation does not leave directly; it shows the same exit confirmation as
        /// ShowMensajeEstasSeguroCommand.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteShowMensajeEstasSeguroCommand();
        }
    }
}
