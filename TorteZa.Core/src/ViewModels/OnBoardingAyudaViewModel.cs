/*
 * Shows a help screen with an image and a localized phone number. Initialize loads the image bytes
 * and the phone text, and LlamarCommand opens the device dialer with that number. Both
 * VolverCommand and back navigation close this view model through the same command.
 */
using TorteZa.Core.JaltatixManagers;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using MimeTypes;
using MvvmCross.Commands;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class OnBoardingAyudaViewModel : BaseViewModel
    {
        private byte[] _rutaImagen;

        public OnBoardingAyudaViewModel()
        {
        }

        /// <summary>
        /// The image loads first, so if it throws, Telefono stays unset and LlamarCommand remains
        /// disabled.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                RutaImagen = await ObtenerImagen("onboardingayuda");
                Telefono = GetLocalizedText("Telefono");
                GetLocalizedText("Ayuda");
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

        public byte[] RutaImagen
        {
            get { return _rutaImagen; }
            set { SetProperty(ref _rutaImagen, value); }
        }

        /// <summary>
        /// Built on first access and reused, so bindings get the same instance each time.
        /// </summary>
        private IMvxAsyncCommand _volverCommand;
        public IMvxAsyncCommand VolverCommand
        {
            get
            {
                _volverCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverCommand(), CanExecuteVolverCommand);
                return _volverCommand;
            }
        }

        private async Task ExecuteVolverCommand()
        {
            try
            {
                // Close failures go to HandleTalvotixError with false rather than propagating to
                // OnBackNavigation.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVolverCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation reuses VolverCommand, so both paths share the same close and error
        /// handling.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverCommand.ExecuteAsync();
        }

        private string telefono;

        public string Telefono
        {
            get { return telefono; }
            // The null-conditional skips the notification when LlamarCommand has not been
            // requested yet.
            set { SetProperty(ref telefono, value); _llamarCommand?.RaiseCanExecuteChanged(); }
        }

        private IMvxCommand _llamarCommand;
        public IMvxCommand LlamarCommand
        {
            get { _llamarCommand ??= new MvxCommand(ExecuteLlamarCommand, CanExecuteLLamarCommand); return _llamarCommand; }
        }

        /// <summary>
        /// Unlike the other commands here, a dialer failure ends silently without reaching
        /// HandleTalvotixError.
        /// </summary>
        private void ExecuteLlamarCommand()
        {
            try
            {
                PhoneDialer.Open(Telefono);
            }
            catch (Exception)
            {
                //si falla el llamar no mandamos traza de error a elastic
                return;
            }
        }
        /// <summary>
        /// Telefono is set during Initialize after the command may be built; its setter raises
        /// CanExecuteChanged so the view re-checks this.
        /// </summary>
        private bool CanExecuteLLamarCommand()
        {
            return !string.IsNullOrEmpty(Telefono);
        }
    }
}
