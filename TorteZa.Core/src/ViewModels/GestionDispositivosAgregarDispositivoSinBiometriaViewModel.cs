/*
 * Shows a dead-end screen of the device-registration flow, reached when the device lacks biometric
 * access. Its only action, Cerrar, asks the navigation service for a root presentation change that
 * leaves the wizard. It is marked as a non-returnable checkpoint. Its analytics data layer reports
 * an error page, with no process step or event.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class GestionDispositivosAgregarDispositivoSinBiometriaViewModelArgs : BaseViewModelArgs
    {
        public GestionDispositivosAgregarDispositivoSinBiometriaViewModelArgs()
        {
        }
    }
    public class GestionDispositivosAgregarDispositivoSinBiometriaViewModel : BaseReturnableWizardViewModel<GestionDispositivosAgregarDispositivoSinBiometriaViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public GestionDispositivosAgregarDispositivoSinBiometriaViewModel()
        {
        }

        public override async System.Threading.Tasks.Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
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

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand()));

        /// <summary>
        /// Leaves the wizard by sending a RootViewPresentationHint built with false to the
        /// navigation service. Failures go to the shared error handler instead of propagating.
        /// </summary>
        private async System.Threading.Tasks.Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new Presenters.RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }

        }

        /// <summary>
        /// Unlike the numbered steps, this data layer sets a page content type and omits process
        /// step, status and event.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new AdobeAnalyticsService.DataLayerBuilder()
                .WithPageContentType("error:sin biometria")
                .WithSubsections("control dispositivos", "alta dispositivo seguro", "error", "sin biometria", "", "")
                .WithProductType("control dispositivos")
                .WithProcessType("operativa cliente")
                .WithProcessName("alta dispositivo seguro")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build();
        }
    }
}
