/*
 * Screen shown when a decesos simulation fails. Initialize sets its localized title.
 * IniciarCommand restarts the wizard at SimulacionDecesosWelcomeViewModel and forwards only Flat
 * from the input. VolverAInicioCommand switches to the root view without animation. Back
 * navigation reuses that root-return path. Both commands are created on first access and can
 * always execute.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Declares no members of its own, so Flat comes from BaseViewModelArgs.
    /// </summary>
    public class SimulacionDecesosErrorViewModelArgs : BaseViewModelArgs
    {
    }

    /// <summary>
    /// Shown when the simulation fails; the customer can restart the simulation or go back home.
    /// </summary>
    public class SimulacionDecesosErrorViewModel : BaseReturnableWizardViewModel<SimulacionDecesosErrorViewModelArgs>
    {
        /// <summary>
        /// Cached on first access of IniciarCommand and reused afterwards.
        /// </summary>
        private IMvxAsyncCommand _IniciarCommand;
        private IMvxAsyncCommand _volverAInicioCommand;

        #region Constructors
        public SimulacionDecesosErrorViewModel() { }
        #endregion

        #region BaseViewModel
        protected override Boolean IsNonReturnableCheckpoint => true;
        public override Boolean UsarAspaParaCancelar => true;
        #endregion

        #region BaseReturnableWizardViewModel

        public override async Task Initialize()
        {
            // Runs before the try, so errors from the base initialization skip this error handler.
            await base.Initialize();

            try
            {
                // The finally block clears the busy state even if the localized lookup throws.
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
        #endregion

        #region Propiedades y Commands
        public IMvxAsyncCommand IniciarCommand => _IniciarCommand ?? (_IniciarCommand = new MvxAsyncCommand(
            async () => await ExecuteIniciarCommand(),
            () => CanExecuteIniciarCommand()));
        /// <summary>
        /// Restarts at the welcome screen and carries over only Flat; any data already entered is
        /// not passed on.
        /// </summary>
        async Task ExecuteIniciarCommand()
        {
            try
            {
                // If InputParameter is null, Flat is passed as null rather than causing an
                // exception.
                var inputArgs = new SimulacionDecesosWelcomeViewModelArgs()
				{
					Flat = InputParameter?.Flat
				};

				// A navigation failure is caught below and reported through HandleTalvotixError
				// with false.
				await _navigationService.Navigate<SimulacionDecesosWelcomeViewModel, SimulacionDecesosWelcomeViewModelArgs>(inputArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Constant true, so the restart button stays enabled.
        /// </summary>
        Boolean CanExecuteIniciarCommand()
        {
			return true;
        }

        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(
            async () => await ExecuteVolverAInicioCommand(),
            () => CanExecuteVolverAInicioCommand()));
        async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Same root-return call as the confirmation screen, with no transition animation.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        Boolean CanExecuteVolverAInicioCommand()
        {
			return true;
        }
        #endregion
        /// <summary>
        /// Back navigation goes to the root instead of returning into the failed flow.
        /// </summary>
        public override Task OnBackNavigation()
        {
            // Hands back the task from ExecuteVolverAInicioCommand, which catches its own
            // exceptions.
            return ExecuteVolverAInicioCommand();
        }
    }
}
