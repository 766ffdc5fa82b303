/*
 * Final screen of the decesos simulation wizard. It receives the simulation data in its arguments
 * and sets a localized title on Initialize. It offers two lazily created commands. Contratar hands
 * DatosSeguroDecesos and Flat to ContratacionDecesosViewModel. VolverAInicio resets the
 * presentation to the root view without animation. Back navigation runs the same root-return
 * action as VolverAInicio, and both commands can always execute.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionDecesosConfirmacionViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Read only to be forwarded to the contracting flow; this view model never inspects it.
        /// </summary>
        public DatosSegurosDecesosItemViewModel DatosSeguroDecesos { get; set; }
    }

    /// <summary>
    /// Final step of the simulation, offering to contract or to return home. Marked as a
    /// non-returnable checkpoint.
    /// </summary>
    public class SimulacionDecesosConfirmacionViewModel : BaseReturnableWizardViewModel<SimulacionDecesosConfirmacionViewModelArgs>
    {
        /// <summary>
        /// Filled on first access of the matching command property, so every later binding gets the
        /// same command instance.
        /// </summary>
        private IMvxAsyncCommand _contratarCommand;
        private IMvxAsyncCommand _volverAInicioCommand;

        #region Constructors
        public SimulacionDecesosConfirmacionViewModel() { }
        #endregion

        #region BaseViewModel
        protected override Boolean IsNonReturnableCheckpoint => true;
        public override Boolean UsarAspaParaCancelar => true;
        #endregion

        #region BaseReturnableWizardViewModel

        public override async Task Initialize()
        {
            // Awaited outside the try, so a failure in the base initialization is not routed to
            // HandleTalvotixError here.
            await base.Initialize();

            try
            {
                // Reset in the finally block, so the busy indicator clears even when the title
                // lookup throws.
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
        /// <summary>
        /// The ?? assignment builds the command only once; later reads return the cached instance.
        /// </summary>
        public IMvxAsyncCommand ContratarCommand => _contratarCommand ?? (_contratarCommand = new MvxAsyncCommand(
            async () => await ExecuteContratarCommand(),
            () => CanExecuteContratarCommand()));
        /// <summary>
        /// Passes the simulation data through unchanged to the contracting flow.
        /// </summary>
        async Task ExecuteContratarCommand()
        {
            try
            {
                // Because of the null-conditional reads, a missing InputParameter yields arguments
                // with both values null instead of throwing.
                var inputArgs = new ContratacionDecesosViewModelArgs()
                {
                    DatosSeguroDecesos = InputParameter?.DatosSeguroDecesos,
                    Flat = InputParameter?.Flat
                };

                // Any navigation exception is caught below and passed to HandleTalvotixError with
                // false as its second argument.
                await _navigationService.Navigate<ContratacionDecesosViewModel, ContratacionDecesosViewModelArgs>(inputArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Always true, so the bound control is never disabled by this check.
        /// </summary>
        Boolean CanExecuteContratarCommand()
        {
			return true;
        }

        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(
            async () => await ExecuteVolverAInicioCommand(),
            () => CanExecuteVolverAInicioCommand()));
        /// <summary>
        /// Returns to the root view while keeping the navigation history, since clearHistory is
        /// false.
        /// </summary>
        async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // animated: false makes the jump to the root view immediate, with no transition.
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
        /// Back navigation returns home instead of to the previous wizard step.
        /// </summary>
        public override Task OnBackNavigation()
        {
            // Returns the command's task directly so callers can await it; exceptions are already
            // handled inside ExecuteVolverAInicioCommand.
            return ExecuteVolverAInicioCommand();
        }
    }
}
