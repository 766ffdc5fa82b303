/*
 * Drives an onboarding confirmation screen. Initialize loads an image by key and the onboarding
 * state from IOnboardingManager, then puts the customer's first name into Titulo through a
 * localized format string. Three commands leave the screen: one records an audit event and
 * navigates to OnBoardingClavesWelcomeViewModel, one opens
 * OnBoardingDocumentacionConsultaViewModel, and one asks for confirmation before cancelling the
 * onboarding process and going to the public home. The forward and exit paths both read the state
 * again so that the audit event carries the document number. Back navigation reuses the exit
 * confirmation.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;

namespace TorteZa.Core.ViewModels
{
    public class OnBoardingDocumentacionConfirmadoAltaParcialViewModel : BaseViewModel
    {
        private readonly IOnboardingManager _onBoardingManager;
        private readonly INotificationDeviceInfoService _deviceService;
        private readonly IEventoManager _eventoManager;
        private byte[]? _rutaImagen;
        private string _titulo = string.Empty;
        private IMvxAsyncCommand? _navegarAEscogeTusClavesCommand;
        private IMvxAsyncCommand? _verContratosCommand;
        private IMvxAsyncCommand? showMensajeEstasSeguroCommand;

        /// <summary>
        /// Only the device service comes through the constructor; the onboarding and event managers
        /// are resolved from the MvvmCross IoC container, so both must be registered before this
        /// view model is built.
        /// </summary>
        public OnBoardingDocumentacionConfirmadoAltaParcialViewModel(INotificationDeviceInfoService deviceService)
        {         
            _onBoardingManager = Mvx.IoCProvider!.Resolve<IOnboardingManager>();
            _deviceService = deviceService;
            _eventoManager = Mvx.IoCProvider!.Resolve<IEventoManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is raised before any await and cleared in finally, so the busy indicator
                // also goes away when loading fails.
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                await LoadData();
            }
            catch (Exception ex)
            {
                // Here the handler is called without navigateBack, while the command handlers
                // below pass false to keep the user on the screen.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadData()
        {
            RutaImagen = await ObtenerImagen("onboardingconfirmacionaltaparcial");
            EstadoOnboarding onboarding = await _onBoardingManager.GetEstado();
            // The localized TituloNombre text is used as a format string, with the first name
            // filling its {0} placeholder.
            Titulo = string.Format(GetLocalizedText("TituloNombre"), onboarding.SobreMiDatosPersonales.Nombre);
        }

        public byte[]? RutaImagen
        {
            get => _rutaImagen;
            set => SetProperty(ref _rutaImagen, value);
        }

        public string Titulo
        {
            get => _titulo;
            private set => SetProperty(ref _titulo, value);
        }

        public IMvxAsyncCommand NavegarAEscogeTusClavesCommand =>
            _navegarAEscogeTusClavesCommand ??= new MvxAsyncCommand(
            async () => await ExecuteNavegarAEscogeTusClavesCommand(),
            () => CanExecuteNavegarAEscogeTusClavesCommand());

        private async Task ExecuteNavegarAEscogeTusClavesCommand()
        {
            try
            {
                // A manager is resolved into a local that hides the field, and the state is read
                // at tap time rather than reused from LoadData.
                var _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                EstadoOnboarding estadoOnboarding = await _onBoardingManager.GetEstado();

                // The returned task is not awaited, so navigation goes ahead without waiting for
                // the audit event to be recorded.
                _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.Onboarding_NavegacionEscoge_Claves_Exitosa, "", estadoOnboarding.Contacto.NumeroDocumento, "").LogExceptions();

                var res = _deviceService.GetDeviceId();
                await _navigationService.Navigate<OnBoardingClavesWelcomeViewModel>();
            }
            catch (Exception ex)
            {
                // With navigateBack false, a failure reading the state or navigating leaves the
                // user on this screen.
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteNavegarAEscogeTusClavesCommand()
        {
            return true;
        }

        public IMvxAsyncCommand VerContratosCommand =>
            _verContratosCommand ??= new MvxAsyncCommand(
            async () => await ExecuteVerContratosCommand(),
            () => CanExecuteVerContratosCommand());

        private async Task ExecuteVerContratosCommand()
        {
            try
            {
                await _navigationService.Navigate<OnBoardingDocumentacionConsultaViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteVerContratosCommand()
        {
            return true;
        }

        public IMvxAsyncCommand ShowMensajeEstasSeguroCommand => showMensajeEstasSeguroCommand ??= new MvxAsyncCommand(ExecuteShowMensajeEstasSeguroCommand);

        private async Task ExecuteShowMensajeEstasSeguroCommand()
        {
              // The block below runs only when the dialog returns true; otherwise the method ends
              // with no audit event, no cancellation and no navigation.
              if (await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"), GetLocalizedSharedText("EstasSeguro"), GetLocalizedSharedText("Salir"), GetLocalizedSharedText("Cancelar")))
              {
                try
                {

                var _onBoardingManager = Mvx.IoCProvider!.Resolve<IOnboardingManager>();

                EstadoOnboarding estadoOnboarding = await _onBoardingManager.GetEstado();

                _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.Onboarding_NavegacionCancelar_Onboarding, "", estadoOnboarding.Contacto.NumeroDocumento, "").LogExceptions();

                // Any exception from reading state or cancelling goes to the catch below, and
                // navigation home does not happen.
                await _onBoardingManager.CancelarProceso();

                  RequestNavigateToHomePublica();
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex, navigateBack: false);
                }
              }
        }

        public override async Task OnBackNavigation()
        {
            // Back navigation goes through the exit confirmation, so leaving this way needs the
            // same confirmation, audit event and cancellation as the exit command.
            await this.ExecuteShowMensajeEstasSeguroCommand();          
        }
    }
}
