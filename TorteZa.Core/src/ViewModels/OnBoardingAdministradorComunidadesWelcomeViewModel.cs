/*
 * Drives the welcome screen for the community-administrator onboarding branch. Initialize loads
 * header image bytes and copies PermiteAltaCompleta from the navigation argument into
 * MostrarContratarProductos, which the view binds to show the second option. Both commands open
 * OnBoardingDocumentacionWelcomeViewModel and differ only in EsAltaParcial: true for
 * ContinuarCommand and false for ContratarProductosCommand. Back navigation asks for confirmation;
 * if the user accepts, it records a cancellation audit event, cancels the onboarding process and
 * returns to the public home.
 */
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.Models;


namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// OnBoardingAdministradorComunidadesWelcomeViewModelArgs.
    /// </summary>
    public class OnBoardingAdministradorComunidadesWelcomeViewModelArgs
    {
        /// <summary>
        /// Read once in Initialize; when no argument object is passed, the full-signup option stays
        /// hidden.
        /// </summary>
        public bool PermiteAltaCompleta { get; set; }
    }
    /// <summary>
    /// OnBoardingAdministradorComunidadesWelcomeViewModel.
    /// </summary>
    public class OnBoardingAdministradorComunidadesWelcomeViewModel : BaseViewModel<OnBoardingAdministradorComunidadesWelcomeViewModelArgs>
    {
        private readonly IOnboardingManager _onBoardingManager;
        private readonly INotificationDeviceInfoService _deviceService;
        private readonly IEventoManager _eventoManager;
        /// <summary>
        /// Holds raw image bytes returned by ObtenerImagen and is exposed through RutaImagen.
        /// </summary>
        private byte[] _rutaImagen;
        private IMvxAsyncCommand _continuarCommand;
        private IMvxAsyncCommand _contratarProductosCommand;
        private bool _MostrarContratarProductos;

        /// <summary>
        /// Initializes a new instance of the <see cref="OnBoardingAdministradorComunidadesWelcomeViewModel"/> class.
        /// </summary>
        public OnBoardingAdministradorComunidadesWelcomeViewModel(
            IOnboardingManager onBoardingManager,
            INotificationDeviceInfoService deviceService,
            IEventoManager eventoManager)
        {
            _onBoardingManager = onBoardingManager;
            _deviceService = deviceService;
            _eventoManager = eventoManager;
        }

        /// <summary>
        /// Initialize viewmodel. Do eet only when is necesary
        /// </summary>
        /// <returns>Task.</returns>
        public override async Task Initialize()
        {
            // Base initialization runs before the try block, so its failures do not reach the
            // error handler below.
            await base.Initialize();

            try
            {
                // The finally block clears this flag whether loading succeeds or throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Awaited before the flag is read, so a failed image load jumps to the catch and
                // leaves MostrarContratarProductos at its default false.
                RutaImagen = await ObtenerImagen("onboardingadministradorcomunidad");
                // If InputParameter is null, the ?? gives false and the option stays hidden. An
                // argument of { PermiteAltaCompleta = true } shows it.
                MostrarContratarProductos = InputParameter?.PermiteAltaCompleta ?? false;

                _deviceService.GetDeviceId();
            }
            catch (Exception ex)
            {
                // Passes true as the second argument, while the command handlers below pass false.
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        public byte[] RutaImagen { get => _rutaImagen; set => SetProperty(ref _rutaImagen, value); }
        
        
        public IMvxAsyncCommand ContinuarCommand
        {
            // The command is created on first access and cached, so every binding gets the same
            // instance; its CanExecute returns true as written.
            get => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                
                // EsAltaParcial true is the only difference from ContratarProductosCommand, which
                // opens the same screen with false.
                OnBoardingDocumentacionWelcomeViewModelArgs bnViewModelArgs = new OnBoardingDocumentacionWelcomeViewModelArgs
                {
                    EsAltaParcial = true,
                };

                await _navigationService.Navigate<OnBoardingDocumentacionWelcomeViewModel, OnBoardingDocumentacionWelcomeViewModelArgs>(bnViewModelArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        public IMvxAsyncCommand ContratarProductosCommand
        {
            get => _contratarProductosCommand ?? (_contratarProductosCommand = new MvxAsyncCommand(async () => await ExecuteContratarProductosCommand(), CanExecuteContratarProductosCommand));
        }

        /// <summary>
        /// Has no try/catch, unlike ContinuarCommand, so a navigation failure propagates out of the
        /// command instead of going to the shared error handler.
        /// </summary>
        private async Task ExecuteContratarProductosCommand()
        {
            OnBoardingDocumentacionWelcomeViewModelArgs bnViewModelArgs = new OnBoardingDocumentacionWelcomeViewModelArgs
            {
                EsAltaParcial = false,
            };

            await _navigationService.Navigate<OnBoardingDocumentacionWelcomeViewModel, OnBoardingDocumentacionWelcomeViewModelArgs>(bnViewModelArgs);
        }


        private bool CanExecuteContratarProductosCommand()
        {
            return true;
        }

        public override async Task OnBackNavigation()
        {
            try
            {
                // When the dialog returns false, nothing else happens and the user stays on this
                // screen.
                bool acceptar = await _navigationService.ShowConfirmationDialogAsync(
                    GetLocalizedSharedText("EstasSeguroDescripcion"),
                    GetLocalizedSharedText("EstasSeguro"),
                    GetLocalizedSharedText("Salir"),
                    GetLocalizedSharedText("Cancelar"),
                    null,
                    ConfirmationButtonStyle.Azul,
                    ConfirmationButtonStyle.Blanco,
                    false,
                    false);

                if (acceptar)
                {
                    var onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                    // The state supplies the contact's document number for the audit event; a null
                    // state or Contacto throws into the catch before the process is cancelled.
                    var estadoProceso = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();

                    // Awaited here, so the cancellation event is sent before CancelarProceso runs.
                    await Mvx.IoCProvider.Resolve<IEventoManager>()
                        .RegistrarEventoOnboarding(EventoAuditoriaEnum.OBAltaCanceladaPorClienteBoton, "", estadoProceso.Contacto.NumeroDocumento, "")
                        .LogExceptions();

                    // Navigation home happens only after cancellation completes; if cancellation
                    // throws, the catch reports the error and the user is not sent home.
                    await onBoardingManager.CancelarProceso();

                    this.RequestNavigateToHomePublica(false);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }
        
        public bool MostrarContratarProductos { get => _MostrarContratarProductos; set => SetProperty(ref _MostrarContratarProductos, value); }
    }
}
