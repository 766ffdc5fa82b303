/*
 * Opens the key-setup part of onboarding. Initialize loads an image and the customer's full name,
 * builds a greeting from that name, and calls the device service's GetDeviceId. Continuar
 * registers a start event and opens the access-key screen. The pause commands first set
 * CajaDialogoVisible and then, on confirmation, register a save-for-later event and return to the
 * public home without cancelling the process. The back gesture asks for confirmation, registers an
 * exit event, cancels the process, and returns home.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;

namespace TorteZa.Core.ViewModels
{
    public class OnBoardingClavesWelcomeViewModel : BaseViewModel
    {

        #region Campos

        private readonly IOnboardingManager _onBoardingManager;
        private readonly INotificationDeviceInfoService _deviceService;
        private readonly IEventoManager _eventoManager;


        #endregion

        #region Constructor


        /// <summary>
        /// The three dependencies are injected here. The exit handler still resolves its manager
        /// and event manager from the container.
        /// </summary>
        public OnBoardingClavesWelcomeViewModel(IOnboardingManager onBoardingManager, INotificationDeviceInfoService deviceService, IEventoManager eventoManager)
        {
            _onBoardingManager = onBoardingManager;
            _deviceService = deviceService;
            _eventoManager = eventoManager;
        }

        public override async Task Initialize() 
        {
            await base.Initialize();
           
            try 
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                RutaImagen = await ObtenerImagen("onboardingtusclaves");


                var onboarding = await _onBoardingManager.GetEstado();
                // A missing state or missing personal data leaves Nombre as " ". For "Ana" and
                // "Ruiz", Nombre becomes "Ana Ruiz".
                Nombre = onboarding?.SobreMiDatosPersonales?.Nombre + " " + onboarding?.SobreMiDatosPersonales?.Apellidos;


                // The greeting depends on Nombre, so this line must stay after the name is built.
                Hola = string.Format(GetLocalizedText("Hola"), Nombre);

                _deviceService.GetDeviceId();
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
        /// The back gesture runs through the command's ExecuteAsync, so it follows the same path as
        /// the bound exit button.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ShowMensajeEstasSeguroCommand.ExecuteAsync();
        }

        #endregion

        #region Variables binding

        private byte[] _rutaImagen;
        public byte[] RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        private string _nombre = string.Empty;
        public string Nombre
        {
            get => _nombre;
            set => SetProperty(ref _nombre, value);
        }

        #endregion

        #region Comandos

        IMvxAsyncCommand _continuarCommand;

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(
            () => ExecuteContinuarCommand(),
            () => CanExecuteContinuarCommand());

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                var onboarding = await _onBoardingManager.GetEstado();
                // The event is registered before navigating. A null state or contact throws here,
                // and the user stays on this screen with the error shown.
                _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.TALVOTIX_WEBAPP_B2B_APERTURA_VOLUNTARIA_CLIENTE_DEFINE_CLAVES_COMENZAR, "", onboarding.Contacto.NumeroDocumento, "").LogExceptions();


                // The access-key screen is opened with no arguments. That screen reads the
                // onboarding state itself.
                await _navigationService.Navigate<OnBoardingClavesNuevaClaveAppViewModel>(default, default);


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


        #region Comando Pausar Proceso

        IMvxCommand _preguntarPausarProcesoCommand;
        public IMvxCommand PreguntarPausarProcesoCommand => _preguntarPausarProcesoCommand ??= new MvxCommand(
             () => ExecutePreguntarPausarProcesoCommand(),
             () => CanExecutePreguntarPausarProcesoCommand());

        /// <summary>
        /// This is the backing field for the flag that shows the pause dialog. Only this view model
        /// can set it, because the property has a private setter.
        /// </summary>
        bool _cajaDialogoVisible;


        private void ExecutePreguntarPausarProcesoCommand()
        {
            // Activamos caja de preguntando si quiere pausar el proceso
            CajaDialogoVisible = true;
        }

        /// <summary>
        /// This returns false once the dialog flag is set, so asking to pause is meant to open only
        /// one dialog at a time.
        /// </summary>
        private bool CanExecutePreguntarPausarProcesoCommand() 
        {
            return !CajaDialogoVisible;
        }

        public bool CajaDialogoVisible
        {
            get => _cajaDialogoVisible;
            private set => SetProperty(ref _cajaDialogoVisible, value);

        }

        IMvxAsyncCommand _pausarProcesoCommand;
        public IMvxAsyncCommand PausarProcesoCommand => _pausarProcesoCommand ??= new MvxAsyncCommand(
             () => ExecutePausarProcesoCommand(),
             () => CanExecutePausarProcesoCommand());

        /// <summary>
        /// Unlike the exit path, pausing does not call CancelarProceso. It only registers the
        /// save-for-later event and requests the public home.
        /// </summary>
        private async Task ExecutePausarProcesoCommand()
        {
            try
            {
                var onboarding = await _onBoardingManager.GetEstado();
                _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.TALVOTIX_WEBAPP_B2B_APERTURA_VOLUNTARIA_CLIENTE_DEFINE_CLAVES_GUARDAR_PARA_MAS_TARDE, "", onboarding.Contacto.NumeroDocumento, "").LogExceptions();


                RequestNavigateToHomePublica(false);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }

        }

        private bool CanExecutePausarProcesoCommand()
        {
            return true;
        }

        #endregion

        #endregion

        #region Variables binding

        private string hola;
        public string Hola
        {
            get => hola;
            set => SetProperty(ref hola, value);
        }
        #endregion


        #region Comando Mensaje

        IMvxAsyncCommand showMensajeEstasSeguroCommand;
        public IMvxAsyncCommand ShowMensajeEstasSeguroCommand => showMensajeEstasSeguroCommand ??= new MvxAsyncCommand(ExecuteShowMensajeEstasSeguroCommand);


        private async Task ExecuteShowMensajeEstasSeguroCommand()
        {
            // Only a true result from the dialog continues. Otherwise the screen stays with
            // nothing changed.
            bool result = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"), GetLocalizedSharedText("EstasSeguro"), GetLocalizedSharedText("Salir"), GetLocalizedSharedText("Cancelar"));
            if (result)
            {
                try
                {
                //Necesitamos resetear el proceso.

                var _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                var onboarding = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.TALVOTIX_WEBAPP_B2B_APERTURA_VOLUNTARIA_CLIENTE_DEFINE_SU_CAMBIO_DE_CLAVE_SALIR, "", onboarding.Contacto.NumeroDocumento, "").LogExceptions();

                // The cancellation runs after the exit event is registered and before navigation.
                // If it throws, the user is not sent home.
                await _onBoardingManager.CancelarProceso();

                RequestNavigateToHomePublica(false);
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex, false);
                }

            }

        }

        #endregion Comando Mensaje

    }
}
