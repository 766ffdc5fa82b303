/*
 * Drives the onboarding confirmation screen that shows the customer's account number. LoadData
 * reads the onboarding state once, puts the IBAN, or the CCC when the IBAN is empty, into
 * NumeroCuenta, and fills InfoPlazo only when the state is not marked EsAltaParcial.
 * CopiarIbanCommand puts that number on the clipboard. The other commands record an audit event
 * and go to OnBoardingClavesWelcomeViewModel, open OnBoardingDocumentacionConsultaViewModel, or
 * confirm and cancel the onboarding process before going to the public home. Back navigation
 * reuses the exit confirmation.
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
    public class OnBoardingDocumentacionConfirmadoViewModel : BaseViewModel
    {
        private readonly IOnboardingManager _onBoardingManager;
        private readonly INotificationDeviceInfoService _deviceService;
        private readonly IEventoManager _eventoManager;
        private IMvxAsyncCommand? _copiarIbanCommand;
        private IMvxAsyncCommand? _navegarAEscogeTusClavesCommand;
        private IMvxAsyncCommand? _verContratosCommand;
        private IMvxAsyncCommand? showMensajeEstasSeguroCommand;
        private string _numeroCuenta = string.Empty;
        private string _infoPlazo = string.Empty;


        /// <summary>
        /// The onboarding and event managers are resolved from the MvvmCross IoC container rather
        /// than injected, so both must be registered before this view model is created.
        /// </summary>
        public OnBoardingDocumentacionConfirmadoViewModel(INotificationDeviceInfoService deviceService)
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
                // IsBusy is cleared in finally, so the busy indicator ends whether loading
                // succeeds or fails.
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                await LoadData();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Holds whichever number LoadData chose; it stays an empty string when the state or its
        /// InfoCliente is null.
        /// </summary>
        public string NumeroCuenta
        {
            get => _numeroCuenta;
            private set => SetProperty(ref _numeroCuenta, value);
        }

        public IMvxAsyncCommand CopiarIbanCommand =>
            _copiarIbanCommand ??= new MvxAsyncCommand(() => ExecuteCopiarIbanCommand());

        private async Task ExecuteCopiarIbanCommand()
        {
            try
            {
                // This copies the displayed value, which may be the CCC rather than an IBAN, and
                // an empty string if nothing was loaded.
                await Microsoft.Maui.ApplicationModel.DataTransfer.Clipboard.SetTextAsync(NumeroCuenta);
            }
            catch (Exception ex)
            {
                // A clipboard failure is reported without navigating back, so the user stays on
                // the screen.
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        public IMvxAsyncCommand NavegarAEscogeTusClavesCommand =>
            _navegarAEscogeTusClavesCommand ??= new MvxAsyncCommand(
            async () => await ExecuteNavegarAEscogeTusClavesCommand(),
            () => CanExecuteNavegarAEscogeTusClavesCommand());

        private async Task ExecuteNavegarAEscogeTusClavesCommand()
        {
            try
            {
                var _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                // The state is read again at tap time through a freshly resolved manager held in a
                // local that hides the field.
                EstadoOnboarding estadoOnboarding = await _onBoardingManager.GetEstado();

                // The returned task is not awaited, so navigation does not wait for the audit
                // event to be recorded.
                _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.Onboarding_NavegacionEscoge_Claves_Exitosa, "", estadoOnboarding.Contacto.NumeroDocumento, "").LogExceptions();

                var res = _deviceService.GetDeviceId();
                await _navigationService.Navigate<OnBoardingClavesWelcomeViewModel>();
            }
            catch (Exception ex)
            {
                // With navigateBack false, a failure here keeps the user on this screen.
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

        private async Task LoadData()
        {
            EstadoOnboarding onBoardingData = await _onBoardingManager.GetEstado();

            // Both checks guard only the account fields; when either is null, NumeroCuenta keeps
            // its empty initial value.
            if (onBoardingData != null && onBoardingData.InfoCliente != null)
            {
                // Example: a CuentaIBAN that is null or "" with a CuentaCCC holding a number shows
                // the CCC, while any non-empty IBAN is shown whatever the CCC holds.
                NumeroCuenta = string.IsNullOrEmpty(onBoardingData.InfoCliente.CuentaIBAN) ?
                               onBoardingData.InfoCliente.CuentaCCC :
                               onBoardingData.InfoCliente.CuentaIBAN;             
            }

            // When EsAltaParcial is true, InfoPlazo is left empty and the view gets no text for
            // it.
            if(!onBoardingData.EsAltaParcial)
            {
                InfoPlazo = GetLocalizedText(nameof(InfoPlazo));                
            }
        }

        public string InfoPlazo
        {
            get => _infoPlazo;
            private set => SetProperty(ref _infoPlazo, value);
        }

        public IMvxAsyncCommand ShowMensajeEstasSeguroCommand => showMensajeEstasSeguroCommand ??= new MvxAsyncCommand(ExecuteShowMensajeEstasSeguroCommand);

        private async Task ExecuteShowMensajeEstasSeguroCommand()
        {
            // The block below runs only when the dialog returns true; declining ends the method
            // with no audit event, cancellation or navigation.
            if (await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"), GetLocalizedSharedText("EstasSeguro"), GetLocalizedSharedText("Salir"), GetLocalizedSharedText("Cancelar")))
            {
                try
                {

                var _onBoardingManager = Mvx.IoCProvider!.Resolve<IOnboardingManager>();
                
                EstadoOnboarding estadoOnboarding = await _onBoardingManager.GetEstado();

                _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.Onboarding_NavegacionCancelar_Onboarding, "", estadoOnboarding.Contacto.NumeroDocumento, "").LogExceptions();

                // CancelarProceso runs before the navigation home, so a failure in it goes to the
                // catch and the user stays on this screen.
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
