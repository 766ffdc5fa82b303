/*
 * Final screen of the periodic pension contribution flow, reached after a successful signature.
 * Initialize only sets the localized title. Closing, cancelling and going back all run
 * CerrarCommand, which resets navigation to the root view. VerResumenCommand opens the summary
 * screen and passes along the same contribution data, simulation response and Flat values it
 * received.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AportacionPeriodicaPensionesConfirmacionViewModel : BaseReturnableWizardViewModel<AportacionPeriodicaPensionesConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public AportacionPeriodicaPensionesConfirmacionViewModel()
        {

        }

        /// <summary>
        /// Any exception while setting the title goes to HandleTalvotixError, and IsBusy is reset
        /// in the finally block in every case.
        /// </summary>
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
            // The command is created on first access and cached. Its CanExecute predicate always
            // returns true.
            get { return _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(ExecuteCerrarCommand, CanExecuteCerrarCommand)); }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Drops the wizard stack and shows the root view without animation.
                // CancellationToken.None means this navigation cannot be cancelled.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false), CancellationToken.None);
            }
            catch (Exception ex)
            {
                // navigateBack is false so that error handling does not also pop this screen.
                await HandleTalvotixError(ex: ex, navigateBack: false);
            }
        }

        private bool CanExecuteCerrarCommand()
        {
            return true;
        }
        /// <summary>
        /// Cancelling is turned into a close, and the method reports true once that close has
        /// finished.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await CerrarCommand.ExecuteAsync();
            return true;
        }
        /// <summary>
        /// Back navigation runs the close as well, so the user never returns to the signature step
        /// from here.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await CerrarCommand.ExecuteAsync();
        }
        private IMvxAsyncCommand _verResumenCommand;

        public IMvxAsyncCommand VerResumenCommand
        {
            get { return _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(ExecuteVerResumenCommand, CanExecuteVerResumenCommand)); }
        }

        private async Task ExecuteVerResumenCommand()
        {
            try
            {

                // SimularAltaAportacionPeriodicaResponse is read without ?., so a null
                // InputParameter throws here. The catch below then handles it through
                // HandleTalvotixError.
                AportacionPeriodicaPensionesResumenViewModelArgs vmArg = new AportacionPeriodicaPensionesResumenViewModelArgs
                {
                    DatosAportacionPeriodica = InputParameter?.DatosAportacionPeriodica,
                    SimularAltaAportacionPeriodicaResponse = InputParameter.SimularAltaAportacionPeriodicaResponse,
                    Flat = InputParameter?.Flat,

                };
                await _navigationService.Navigate<AportacionPeriodicaPensionesResumenViewModel, AportacionPeriodicaPensionesResumenViewModelArgs>(vmArg);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex: ex, navigateBack: false);
            }
        }

        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }

        #endregion
    }
}
