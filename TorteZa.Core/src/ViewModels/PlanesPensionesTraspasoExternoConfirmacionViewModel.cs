/*
 * Confirmation step of the wizard for an external pension plan transfer. It sets its title on
 * start-up. It offers two commands: one opens the summary step and passes along the transfer data
 * it received, and one closes the flow. The close command and back navigation both ask the
 * navigation service to change presentation with the same root hint, so back never returns to the
 * previous step.
 */
using MvvmCross.Commands;
using TorteZa.Core.Presenters;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class PlanesPensionesTraspasoExternoConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public TraspasoExternoPensionesItemViewModel DatosTraspasoExterno { get; set; }
    }

    public class PlanesPensionesTraspasoExternoConfirmacionViewModel : BaseReturnableWizardViewModel<PlanesPensionesTraspasoExternoConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public PlanesPensionesTraspasoExternoConfirmacionViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is cleared in the finally block, so it is reset even if the localized
                // title lookup throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");
            }
            catch (Exception exception)
            {
                // Initialization errors pass true to the handler, while both command handlers
                // below pass false.
                await HandleTalvotixError(exception, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxAsyncCommand _verResumenCommand;
        /// <summary>
        /// The command is built on first access and cached, so every binding gets the same
        /// instance; its can-execute check always returns true.
        /// </summary>
        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ??= new MvxAsyncCommand(async () => await ExecuteVerResumenCommand(), () => CanExecuteVerResumenCommand());

        private async Task ExecuteVerResumenCommand()
        {
            try
            {

                // If InputParameter is null, the null-conditional gives the summary step a null
                // DatosTraspasoExterno instead of throwing here.
                var parameter = new PlanesPensionesTraspasoExternoResumenViewModelArgs
                {
                    DatosTraspasoExterno = InputParameter?.DatosTraspasoExterno
                };

                await _navigationService.Navigate<PlanesPensionesTraspasoExternoResumenViewModel, PlanesPensionesTraspasoExternoResumenViewModelArgs>(parameter);
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false);
            }
        }

        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }
        private IMvxAsyncCommand _cerrarCommand;

        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(async () => await ExecuteCerrarCommand(), () => CanExecuteCerrarCommand());

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Closing uses the same root presentation hint as OnBackNavigation, and any
                // failure goes to the error handler.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteCerrarCommand()
        {
            return true;
        }
        /// <summary>
        /// Unlike the close command, this path has no try/catch, so an exception from
        /// ChangePresentation reaches the caller.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
    }
}
