/*
 * Shows the terminal error screen of the external transfer flow, and sets only its localized title
 * on load. The return button, a cancel request and back navigation all run VolverAInicioCommand.
 * That command asks the navigation service for a RootViewPresentationHint, so the user leaves the
 * flow for the root view instead of stepping back through the wizard.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class PlanesPensionesTraspasoExternoErrorViewModelArgs : BaseViewModelArgs
    {
        public PlanesPensionesTraspasoExternoErrorViewModelArgs()
        {

        }
    }

    public class PlanesPensionesTraspasoExternoErrorViewModel : BaseReturnableWizardViewModel<PlanesPensionesTraspasoExternoErrorViewModelArgs>
    {
        #region PRIVATE FIELDs
        private IMvxAsyncCommand _volverAInicioCommand;
        #endregion

        #region BASE CLASS OVERRIDE
        protected override bool IsNonReturnableCheckpoint
        {
            get { return true; }
        }
        public override bool UsarAspaParaCancelar => true;
        #endregion

        #region CONSTRUCTOR
        public PlanesPensionesTraspasoExternoErrorViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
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
        #endregion

        #region PUBLIC
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                return _volverAInicioCommand ??
                    (_volverAInicioCommand = new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(),
                                                            () => CanExecuteVolverAInicioCommand(), allowConcurrentExecutions: false));
            }
        }
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Any exception from the presentation change goes to HandleTalvotixError, so the
                // command itself does not throw to callers.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVolverAInicioCommand()
        {
            // Always enabled; only the disabled concurrent execution limits it, so repeated
            // triggers do not overlap.
            return true;
        }
        public override async Task<bool> OnCancelRequested()
        {
            // Reports the cancel as handled after returning to the root, so the base cancel
            // behaviour is not run.
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }
        public override async Task OnBackNavigation()
        {
            // Replaces the base back behaviour, so back leaves the flow instead of returning to
            // the previous step.
            await VolverAInicioCommand.ExecuteAsync();
        }
        #endregion
    }
}
