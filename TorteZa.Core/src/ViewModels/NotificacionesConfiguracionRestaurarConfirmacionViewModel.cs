/*
 * Wizard confirmation screen that shows the device model and an SMS alerts notice containing a
 * value read from configuration. Initialize sets Title and DeviceModel first, then awaits the
 * configuration resource and formats it into the localized InfoAlertasSMS text. Both commands
 * await a presentation hint with animation off: RootViewPresentationHint to go back to the start,
 * CloseWizardPresentationHint to close the wizard.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class NotificacionesConfiguracionRestaurarConfirmacionViewModel : BaseWizardViewModel
    {
        private string _infoAlertasSMS;
        private string _deviceModel;

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                var deviceService = Mvx.IoCProvider.Resolve<IDeviceInfoService>();

                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                // Set before the remote lookup, so the model is still shown if fetching the
                // resource fails.
                DeviceModel = deviceService.Model();

                // Looks up the resource by key. Its Recurso value fills the {0} placeholder, so a
                // localized text "Visit {0}" with Recurso "X" gives "Visit X". If the lookup
                // throws, InfoAlertasSMS stays null.
                var respRecurso = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");

                InfoAlertasSMS = string.Format(GetLocalizedText(nameof(InfoAlertasSMS)), respRecurso.Recurso);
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

        public string InfoAlertasSMS
        {
            get { return _infoAlertasSMS; }
            set
            {
                SetProperty(ref _infoAlertasSMS, value);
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
                await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private IMvxAsyncCommand? _cerrarCommand;
        /// <summary>
        /// The last argument disallows concurrent executions, and the can-execute check always
        /// returns true.
        /// </summary>
        public IMvxAsyncCommand? CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(async () => await ExecuteCerrarCommand(), () => CanExecuteCerrarCommand(), false);
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(animated: false));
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
