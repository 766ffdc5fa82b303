/*
 * Wizard screen that shows the current device model and offers two exits. Initialize fills Title
 * and DeviceModel from the device info service, and any failure is passed to the error handler
 * while finally resets IsBusy. VolverAInicioCommand sends a RootViewPresentationHint and
 * CerrarCommand a CloseWizardPresentationHint, both with animation off, and errors from either go
 * to the same handler.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class NotificacionesConfiguracionBajaDispositivoViewModel : BaseWizardViewModel
    {
        private readonly INotificacionesManager _notificacionesManager;
        private string _deviceModel;

        public NotificacionesConfiguracionBajaDispositivoViewModel()
        {
            // Resolved once at construction from the MvvmCross IoC container, so
            // INotificacionesManager must be registered before this screen is created, or
            // construction throws.
            _notificacionesManager = Mvx.IoCProvider.Resolve<INotificacionesManager>();
        }

        public override void Prepare()
        {
            base.Prepare();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // Resolved inside the try, so a missing registration is reported through the error
                // handler instead of escaping Initialize.
                var deviceService = Mvx.IoCProvider.Resolve<IDeviceInfoService>();

                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                DeviceModel = deviceService.Model();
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

        public string DeviceModel
        {
            get { return _deviceModel; }
            set
            {
                SetProperty(ref _deviceModel, value);
                RaisePropertyChanged(nameof(DeviceModel));
            }
        }

        private IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand());

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private IMvxAsyncCommand? _cerrarCommand;
        /// <summary>
        /// The final false disallows concurrent executions, so taps while a close is running do not
        /// start a second one. CanExecuteCerrarCommand always returns true, so the button is always
        /// enabled.
        /// </summary>
        public IMvxAsyncCommand? CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(async () => await ExecuteCerrarCommand(), () => CanExecuteCerrarCommand(), false);
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                _navigationService.ChangePresentation(new CloseWizardPresentationHint(animated: false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteCerrarCommand()
        {
            return true;
        }
    }
}
