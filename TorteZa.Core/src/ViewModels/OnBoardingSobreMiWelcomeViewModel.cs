/*
 * Runs the opening screen of the "about me" onboarding step. Initialize sets the title, loads
 * header image bytes and calls the device service for its id. ContinuarCommand reads the process
 * state to register an audit event with the contact's document number, then opens the
 * personal-data screen. Back navigation asks for confirmation; if accepted, it registers a
 * cancellation event, cancels the process and goes to the public home.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// OnBoardingSobreMiWelcomeViewModel.
    /// </summary>
    public class OnBoardingSobreMiWelcomeViewModel : BaseViewModel
    {
        private readonly INotificationDeviceInfoService _deviceService;
        private readonly IEventoManager _eventoManager;
        private byte[] _rutaImagen;
        private bool _reconocimientoEnMarcha;
        private IMvxAsyncCommand _continuarCommand;

        /// <summary>
        /// Initializes a new instance of the <see cref="OnBoardingSobreMiWelcomeViewModel"/> class.
        /// </summary>
        /// <param name="deviceService"></param>
        public OnBoardingSobreMiWelcomeViewModel(INotificationDeviceInfoService deviceService)
        {
            _deviceService = deviceService;
            // The event manager comes from the container while the device service is injected;
            // only ContinuarCommand uses this field, and back navigation resolves its own
            // instance.
            _eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
        }

        /// <summary>
        /// Initialize viewmodel. Do eet only when is necesary
        /// </summary>
        /// <returns>Task.</returns>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Awaited inside the try, so a failed image load goes to the error handler with
                // true and the busy flag is still cleared.
                RutaImagen = await ObtenerImagen("onboardingsobreti");

                _deviceService.GetDeviceId();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        
        public byte[] RutaImagen { get => _rutaImagen; set => SetProperty(ref _rutaImagen, value); }
        
        public override async Task OnBackNavigation()
        {
            // No try/catch here, so a failure in the dialog, the state lookup or the cancellation
            // propagates to the caller instead of the shared handler.
            bool aceptar = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"), GetLocalizedSharedText("EstasSeguro"), GetLocalizedSharedText("Salir"), GetLocalizedSharedText("Cancelar"));

            if (aceptar)
            {
                var _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
                var estadoProceso = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();

                // Not awaited, so CancelarProceso starts without waiting for the event call;
                // LogExceptions is chained on the pending task.
                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.OBAltaCanceladaPorClienteBoton, "", estadoProceso.Contacto.NumeroDocumento, "").LogExceptions();

                await _onBoardingManager.CancelarProceso();
                
                this.RequestNavigateToHomePublica(false);
            }
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));
        }
        
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // The state is read only for the contact's document number; if it fails, the audit
                // event and the navigation are both skipped and the catch runs.
                var estadoProceso = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();

                // Also not awaited, so navigation to the personal-data screen proceeds without
                // waiting for the event.
                _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.OBAltaMedianteReconocimientoFacialNoOkCliente, "", estadoProceso.Contacto.NumeroDocumento, "")
                    .LogExceptions();
                await _navigationService.Navigate<OnBoardingSobreMiDatosPersonalesViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        
        private bool CanExecuteContinuarCommand()
        {
            return !_reconocimientoEnMarcha;
        }
    }
}
