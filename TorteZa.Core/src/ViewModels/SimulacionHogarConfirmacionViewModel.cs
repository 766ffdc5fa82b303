/*
 * Confirmation step of a home-insurance simulation wizard. It reads the home data from its input
 * args and sets a localized title on initialize. It then offers two commands: Contratar forwards
 * that data and the Flat value to the contracting screen, and VolverAInicio resets navigation to
 * the root view. Back navigation is routed to the same reset, so going back from here returns to
 * the root rather than to the previous step.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;


namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for this screen; DatosSeguroHogar may be null and is handed on unchanged by
    /// ContratarCommand.
    /// </summary>
    public class SimulacionHogarConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public DatosSegurosHogarItemViewModel? DatosSeguroHogar { get; set; }

        public SimulacionHogarConfirmacionViewModelArgs() { }
    }

    public class SimulacionHogarConfirmacionViewModel : BaseReturnableWizardViewModel<SimulacionHogarConfirmacionViewModelArgs>
    {

        #region Miembros
        /// <summary>
        /// Filled lazily by the command getters; null! only silences nullability warnings until
        /// first access.
        /// </summary>
        private IMvxAsyncCommand _contratarCommand = null!; 
        private IMvxAsyncCommand _volverAInicioCommand = null!; 
        #endregion

        #region Propiedades
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        #endregion

        public SimulacionHogarConfirmacionViewModel() : base() { }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is cleared in finally, so a failure in GetLocalizedText still drops the
                // busy flag once the error has been handled.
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

        #region Comandos 

        public IMvxAsyncCommand ContratarCommand
        {
            // Built on first get and cached; its CanExecute always returns true, so the command is
            // never disabled.
            get { return _contratarCommand ?? (_contratarCommand = new MvxAsyncCommand(async () => await ExecuteContratarCommand(), () => CanExecuteContratarCommand())); }
        }

        private async Task ExecuteContratarCommand()
        {
            try
            {
                // Null-conditional access means a missing InputParameter gives args with both
                // fields null instead of throwing.
                var args = new ContratacionHogarViewModelArgs
                {
                    DatosSeguroHogar = InputParameter?.DatosSeguroHogar,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<ContratacionHogarViewModel, ContratacionHogarViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                // Errors here go to HandleTalvotixError with false, unlike Initialize, which uses
                // the default.
                await HandleTalvotixError(ex, false);
            }

        }

        private bool CanExecuteContratarCommand()
        {
            return true;
        }

        public IMvxAsyncCommand VolverAInicioCommand
        {
            get { return _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand())); }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Unanimated jump to the root view, which also serves as the back behaviour of
                // this step.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }

        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation reuses the reset-to-root path, including its error handling.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return ExecuteVolverAInicioCommand();
        }
        #endregion Comandos
    }
}
