/*
 * Backs a wizard screen that sets no title and offers only VolverAInicioCommand, which changes
 * presentation with a RootViewPresentationHint. The back action is routed through the same method,
 * and failures are passed to HandleTalvotixError.
 */
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionSaludNoRealizableAppViewModel : BaseReturnableWizardViewModel<SimulacionSaludNoRealizableAppViewModelArgs>
    {
        private IMvxAsyncCommand _volverAInicioCommand;

        #region Contructor Methods
        public SimulacionSaludNoRealizableAppViewModel()
        {
        }
        #endregion

        #region Members Heredados
        /// <summary>
        /// Returns true, as on the confirmation and error screens.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint
        {
            get => true;
        }

        public override bool UsarAspaParaCancelar
        {
            get => true;
        }
        #endregion Members Heredados

        #region Overrides
        /// <summary>
        /// Only toggles IsBusy after base initialization; unlike the sibling screens, it sets no
        /// localized title.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion Overrides

        #region Commands
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                if (this._volverAInicioCommand == null)
                {
                    // Created lazily on first access and cached; CanExecuteVolverAInicioCommand
                    // always returns true.
                    this._volverAInicioCommand = new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand());
                }

                return this._volverAInicioCommand;
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
				await _navigationService.ChangePresentation(new Presenters.RootViewPresentationHint(false));
			}
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation takes the same path as the return-to-start command.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return ExecuteVolverAInicioCommand();
        }


        #endregion Commands

    }
}
