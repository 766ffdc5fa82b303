/*
 * Error screen of the periodic pension contribution flow. It needs no input and only sets a
 * localized title. Closing resets navigation to the root view. Going back, whether through
 * VolverCommand, cancel or back navigation, opens the home summary screen instead of returning to
 * the failed step.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading;
using System.Threading.Tasks;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Empty argument type: nothing is passed to this screen.
    /// </summary>
    public class AportacionPeriodicaPensionesErrorViewModelArgs : BaseViewModelArgs
    {

    }
    public class AportacionPeriodicaPensionesErrorViewModel : BaseReturnableWizardViewModel<AportacionPeriodicaPensionesErrorViewModelArgs>
    {
        /// <summary>
        /// Set to true here, while the other steps of this flow set it to false.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public AportacionPeriodicaPensionesErrorViewModel()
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
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Commands

        private IMvxAsyncCommand _cerrarCommand;

        public IMvxAsyncCommand CerrarCommand
        {
            // No CanExecute predicate is given, so this command is always enabled.
            get { return _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(ExecuteCerrarCommand)); }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false), CancellationToken.None);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex: ex, navigateBack: false);
            }
        }

        private IMvxAsyncCommand _VolverCommand;

        public IMvxAsyncCommand VolverCommand
        {
            get { return _VolverCommand ?? (_VolverCommand = new MvxAsyncCommand(ExecuteVolverCommand, CanExecuteVolverCommand)); }
        }

        /// <summary>
        /// Rather than popping the stack, this moves forward to HomeResumenViewModel, which keeps
        /// the user out of the failed flow.
        /// </summary>
        private async Task ExecuteVolverCommand()
        {
            try
            {
                await _navigationService.Navigate<HomeResumenViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex: ex, navigateBack: false);
            }
        }

        private bool CanExecuteVolverCommand()
        {
            return true;
        }

        /// <summary>
        /// Returns the navigation task's bool directly. This path has no try/catch, so exceptions
        /// reach the caller instead of HandleTalvotixError.
        /// </summary>
        public override Task<bool> OnCancelRequested()
        {
            return _navigationService.Navigate<HomeResumenViewModel>();
        }
        /// <summary>
        /// Back navigation reuses the Volver path, including its error handling.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return ExecuteVolverCommand();
        }


        #endregion
    }
}
