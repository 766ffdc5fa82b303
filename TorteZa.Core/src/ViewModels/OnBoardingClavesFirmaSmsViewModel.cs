/*
 * Handles the SMS step that confirms the newly chosen access and signing keys during onboarding.
 * Initialize reads the onboarding state to build the informative message with the contact phone.
 * It also copies both keys from the navigation arguments and requests the SMS, keeping the
 * response in responsesca. AceptarCommand is enabled only once ClaveSms is non-empty, and it sends
 * that response's IdProcesoSca with the keys and code for validation: success finalizes onboarding
 * and opens the finished screen, failure sets NoCoincide. ReenviarSmsCommand requests a new SMS
 * and replaces responsesca, and ShowMensajeEstasSeguroCommand abandons the whole process after
 * confirmation.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using MvvmCross.Commands;
using MvvmCross.Navigation;


namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the access and signing keys chosen on earlier screens; both are read in Initialize
    /// and again when validating the SMS code.
    /// </summary>
    public class OnBoardingClavesFirmaSmsViewModelArgs
    {
        public string ClaveAcceso { get; set; }
        public string ClaveFirma { get; set; }
    }


    public class OnBoardingClavesFirmaSmsViewModel : BaseViewModel<OnBoardingClavesFirmaSmsViewModelArgs>
    {
        private IOnboardingManager _onboardingManager;
        private readonly INotificationDeviceInfoService _deviceService;
        private readonly IEventoManager _eventoManager;
        /// <summary>
        /// Response of the last SMS request, set by Initialize and by each resend; AceptarCommand
        /// reads its IdProcesoSca, so if it was never set the access throws inside the accept
        /// command's try block and goes to HandleTalvotixError.
        /// </summary>
        Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding.OnboardingIniciarCambioClaveAccesoFirmaResponse responsesca;
        public OnBoardingClavesFirmaSmsViewModel(IOnboardingManager onboardingManager, INotificationDeviceInfoService deviceService, IEventoManager eventoManager)
        {
            _onboardingManager = onboardingManager;
            _deviceService = deviceService;
            _eventoManager = eventoManager;
        }

        public override void Prepare(OnBoardingClavesFirmaSmsViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                var estadoActual = await _onboardingManager.GetEstado();
                // If the state or its contact is null, the phone argument is null and
                // string.Format inserts an empty string in its place.
                this.MensajeInformativo = string.Format(GetLocalizedText("InfoSms"), estadoActual?.Contacto?.Telefono);
                this.ClaveAcceso = InputParameter.ClaveAcceso;
                this.ClaveFirma = InputParameter.ClaveFirma;

                // The SMS is requested only after the keys are copied; a failure here leaves
                // responsesca unset, which makes a later accept fail inside its own try block.
                responsesca = await _onboardingManager.SolicitarClaveSmsCreacionClaves();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private string _mensajeInformativo=string.Empty;
        public string MensajeInformativo
        {
            get => _mensajeInformativo;
            set => SetProperty(ref _mensajeInformativo, value);
        }

        private string _claveSms;
        public string ClaveSms
        {
            get => _claveSms;
            set
            {
                // SetProperty returns true only when the value actually changed, so the accept
                // command's CanExecute is refreshed on real edits only.
                if (SetProperty(ref _claveSms, value))
                {
                    OnClaveSmsChanged();
                }
            }
        }
        private void OnClaveSmsChanged()
        {
            (AceptarCommand as IMvxCommand)?.RaiseCanExecuteChanged();
        }

        private IMvxAsyncCommand _reenviarSmsCommand;
        /// <summary>
        /// Created on first access and cached; each run requests a fresh SMS, and its process id
        /// replaces the one that accept will use.
        /// </summary>
        public IMvxAsyncCommand ReenviarSmsCommand => _reenviarSmsCommand ?? (_reenviarSmsCommand = new MvxAsyncCommand(async () => { await ExecuteReenviarSmsCommand(); }));
        private async Task ExecuteReenviarSmsCommand()
        {
            try
            {
                IsBusy = true;
                responsesca = await _onboardingManager.SolicitarClaveSmsCreacionClaves();
                _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("MensajeEnvioSMS"), GetLocalizedSharedText("TituloEnvioSMS"), "OK");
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

        private string _claveAcceso=string.Empty;
        public string ClaveAcceso
        {
            get => _claveAcceso;
            set => SetProperty(ref _claveAcceso, value);
        }

        private string _claveFirma = string.Empty;
        public string ClaveFirma
        {
            get => _claveFirma;
            set => SetProperty(ref _claveFirma, value);
        }

        private IMvxAsyncCommand _aceptarCommand;
        /// <summary>
        /// The second lambda is the CanExecute check, re-evaluated through OnClaveSmsChanged
        /// whenever ClaveSms changes.
        /// </summary>
        public IMvxAsyncCommand AceptarCommand => _aceptarCommand ?? (_aceptarCommand = new MvxAsyncCommand(async () => { await ExecuteAceptarCommand(); }, () => CanExecuteAceptarCommand()));
        private async Task ExecuteAceptarCommand()
        {
            try
            {
                IsBusy = true;
                // Cleared first so that a mismatch shown from an earlier attempt disappears while
                // the new code is checked.
                NoCoincide = false;
                _deviceService.GetDeviceId();

                var onboardigState = await _onboardingManager.GetEstado();
                // The audit event's task is not awaited, so validation does not wait for it; a
                // null state or contact here throws and is handled by the catch block.
                _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.ONBOARDING_INTRODUCIR_CLAVES_FIRMA, "", onboardigState.Contacto.NumeroDocumento, "").LogExceptions();

                // Validation uses the keys from InputParameter and the code typed by the user,
                // while the next screen receives the ClaveAcceso and ClaveFirma properties, which
                // Initialize copied from the same arguments.
                if (await _onboardingManager.ValidarClaveSmsCreacionClaves(responsesca.IdProcesoSca, InputParameter.ClaveAcceso, InputParameter.ClaveFirma, this.ClaveSms))
                {
                    // Onboarding is finalized before navigating, so the finished screen is reached
                    // only after this call succeeds.
                    await this._onboardingManager.FinalizarProcesoOnboarding();


                    var o = new OnBoardingFinalizadoViewModelArgs
                    {
                        ClaveAcceso = this.ClaveAcceso,
                        ClaveFirma = this.ClaveFirma
                    };
                    await this._navigationService.Navigate<OnBoardingFinalizadoViewModel, OnBoardingFinalizadoViewModelArgs>(o);
                }
                else
                {
                    // A false result is not an exception: the screen stays open and NoCoincide
                    // lets the view flag the wrong code.
                    NoCoincide = true;
                }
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
        /// <summary>
        /// An empty or null code disables accept; for example "" gives false and "123456" gives
        /// true.
        /// </summary>
        private bool CanExecuteAceptarCommand()
        {
            return !string.IsNullOrEmpty(ClaveSms);
        }

        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
        private void ExecuteVisualizarClaveSMSCommand()
        {
            this.ClaveSMSVisible = !this.ClaveSMSVisible;
        }

        private bool claveSMSVisible;
        public bool ClaveSMSVisible { get => claveSMSVisible; set => SetProperty(ref claveSMSVisible, value); }

        private IMvxAsyncCommand showMensajeEstasSeguroCommand;
        public IMvxAsyncCommand ShowMensajeEstasSeguroCommand => showMensajeEstasSeguroCommand ?? (showMensajeEstasSeguroCommand = new MvxAsyncCommand(ExecuteShowMensajeEstasSeguroCommand));
        /// <summary>
        /// Only a confirmed dialog proceeds: it reads the state for the document number, logs the
        /// abandon event without awaiting it, cancels the onboarding process and goes to the public
        /// home; any failure in these steps goes to HandleTalvotixError.
        /// </summary>
        private async Task ExecuteShowMensajeEstasSeguroCommand()
        {
            var result2 = await _navigationService.ShowConfirmationCustomDialogAsync(
                    GetLocalizedSharedText("EstasSeguroDescripcion"),
                    GetLocalizedSharedText("EstasSeguro"),
                    GetLocalizedSharedText("Salir"),
                    GetLocalizedSharedText("Cancelar"));

            if (result2)
            {
                try
                {
                var _onBoardingManager = IoCProvider.Resolve<IOnboardingManager>();
                var onboardigState = await IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.ONBOARDING_ABANDONO_PANTALLA, "", onboardigState.Contacto.NumeroDocumento, "").LogExceptions();
                await _onBoardingManager.CancelarProceso();
                this.RequestNavigateToHomePublica(false);
                }
                catch (Exception e)
                {
                    await HandleTalvotixError(e);
                }
            }
        }

        private IMvxAsyncCommand _ayudaCommand;
        public IMvxAsyncCommand AyudaCommand => _ayudaCommand ?? (_ayudaCommand = new MvxAsyncCommand(ExecuteAyudaCommand));
        private async Task ExecuteAyudaCommand()
        {
            try
            {
                await this._navigationService.Navigate<OnBoardingAyudaViewModel>();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// Set to true only by a failed validation in ExecuteAceptarCommand, and reset at the start
        /// of each attempt.
        /// </summary>
        private bool noCoincide;
        public bool NoCoincide { get => noCoincide; set => SetProperty(ref noCoincide, value); }

        /// <summary>
        /// Going back simply closes this screen, without the abandon confirmation that
        /// ShowMensajeEstasSeguroCommand shows.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await this._navigationService.Close(this);
        }
    }
}
