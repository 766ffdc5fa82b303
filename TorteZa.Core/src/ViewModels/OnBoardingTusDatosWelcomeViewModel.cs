/*
 * Drives the welcome screen of the personal-data onboarding step. Initialize loads the title and
 * image, waits a second and reads the device id. Each time the view appears, a requirements dialog
 * opens; declining it logs an audit event and returns to the public home. While that dialog is
 * open, back navigation does nothing; otherwise it closes the in-page cancel dialog if it is open
 * and opens it if not. CancelarProcesoCommand closes that dialog and leaves for the public home.
 * ContinuarCommand moves on to OnBoardingTusDatosEntradaViewModel. The audit calls pass a fixed
 * document literal instead of reading onboarding state.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Commands;
using MvvmCross;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;

namespace TorteZa.Core.ViewModels
{
    public class OnBoardingTusDatosWelcomeViewModel : BaseViewModel
    {
        private readonly IOnboardingManager _onboardingManager;
        private readonly INotificationDeviceInfoService _deviceService;
        private readonly IEventoManager _eventoManager;
        /// <summary>
        /// True only while LanzarAvisoRequisitos is waiting on its dialog; OnBackNavigation reads
        /// it to ignore back presses in that window.
        /// </summary>
        private bool requisitosVisible;

        public OnBoardingTusDatosWelcomeViewModel(INotificationDeviceInfoService deviceService)
        {
            _onboardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
            _deviceService = deviceService;
            _eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
        }

        private IMvxCommand _preguntarCancelarProcesoCommand;

        private bool _cajaDialogoVisible;
        private byte[] _rutaImagen;

        /// <summary>
        /// Errors go to HandleTalvotixError with true, and IsBusy stays true through the one-second
        /// delay until finally clears it.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                RutaImagen = await ObtenerImagen("onboardingtusdatos");

                // temporización para la imagen de alerta
                await Task.Delay(1000);

                // The returned id is discarded.
                this._deviceService.GetDeviceId();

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
        /// LanzarAvisoRequisitos is not awaited, so ViewAppearing returns while the requirements
        /// dialog is still open. The dialog opens again every time the view reappears.
        /// </summary>
        public override void ViewAppearing()
        {
            base.ViewAppearing();
            LanzarAvisoRequisitos();
        }


        /// <summary>
        /// Waits on a custom confirmation dialog that can be dismissed by touch. A false result,
        /// whether from the exit button or from a touch dismissal that yields false, logs the audit
        /// event and navigates home. The flag is reset after either answer.
        /// </summary>
        public async Task
            LanzarAvisoRequisitos()
        {
            requisitosVisible = true;
            bool continuarProceso = await _navigationService.ShowConfirmationCustomDialogAsync(
                GetLocalizedText("Requisitos"),
                GetLocalizedText("HazteCliente"),
                GetLocalizedText("CONTINUAR"),
                GetLocalizedText("SALIR"), isInformationDialog: false, blockTouchDismissal: false);

            if (!continuarProceso)
            {
                this._eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.ON01_TusDatosMensajeRequisitos_NoConocesIBAN, "", "00000").LogExceptions();
                RequestNavigateToHomePublica(completeLogout: false);

            }

            requisitosVisible = false;
        }


        /// <summary>
        /// Back presses are ignored while the requirements dialog is open. Otherwise the first
        /// press opens the in-page cancel dialog and a second press closes it. Navigation never
        /// happens from here.
        /// </summary>
        public override Task OnBackNavigation()
        {
            if (!requisitosVisible)
            {
                if (CajaDialogoVisible)
                {
                    CerrarCajaDialogoCommand.Execute();
                }
                else
                {
                    // If the dialog is already open, its CanExecute is false; this branch is only
                    // reached when CajaDialogoVisible is false.
                    PreguntarCancelarProcesoCommand.Execute();
                }
            }
            return Task.CompletedTask;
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

        public bool CajaDialogoVisible
        {
            get => _cajaDialogoVisible;
            private set => SetProperty(ref _cajaDialogoVisible, value);
        }

        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        private IMvxCommand _cerrarCajaDialogoCommand;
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

        private IMvxAsyncCommand _cancelarProcesoCommand;
        public IMvxAsyncCommand CancelarProcesoCommand
        {
            get
            {
                // Built lazily and reused; the false argument disallows concurrent executions.
                _cancelarProcesoCommand = _cancelarProcesoCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteCancelarProcesoCommand(),
                    () => CanExecuteCancelarProcesoCommand(),
                    false);

                return _cancelarProcesoCommand;
            }
        }

        /// <summary>
        /// Logs the same audit event as declining the requirements dialog, closes the in-page
        /// dialog and goes to the public home without a full logout. Nothing is awaited inside, and
        /// nothing is caught.
        /// </summary>
        private async Task ExecuteCancelarProcesoCommand()
        {
            this._eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.ON01_TusDatosMensajeRequisitos_NoConocesIBAN, "", "00000").LogExceptions();

            CerrarCajaDialogoCommand.Execute();

            RequestNavigateToHomePublica(completeLogout: false);
        }

        private bool CanExecuteCancelarProcesoCommand()
        {
            return true;
        }



        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(
                    async () => await ExecuteContinuarCommand(),
                    () => CanExecuteContinuarCommand(),
                    false);

                return _continuarCommand;
            }
        }

        /// <summary>
        /// Logs the continue audit event without awaiting it, then navigates to the data entry
        /// screen. Navigation errors go to HandleTalvotixError with false.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                this._eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.ON01_TusDatosMensajeRequisitos_Continuar, "", "00000").LogExceptions();
                await _navigationService.Navigate<OnBoardingTusDatosEntradaViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);

            }

        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }


    }
}
