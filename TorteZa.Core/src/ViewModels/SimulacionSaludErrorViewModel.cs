/*
 * Backs a wizard screen that sets a localized title and offers two exits. IniciarCommand navigates
 * to SimulacionSaludWelcomeViewModel and carries only Flat forward from the input arguments.
 * VolverAInicioCommand and the back action change presentation with a RootViewPresentationHint.
 * Each command is created lazily, can always execute, and hands its exceptions to
 * HandleTalvotixError.
 */
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionSaludErrorViewModel : BaseReturnableWizardViewModel<SimulacionSaludErrorViewModelArgs>
    {
        private IMvxAsyncCommand _IniciarCommand;
        private IMvxAsyncCommand _volverAInicioCommand;

        #region Contructor Methods
        public SimulacionSaludErrorViewModel()
        {
        }
        #endregion

        #region Members Heredados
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
        /// IsBusy is reset in finally, so a failure reading the title still leaves the screen not
        /// busy; exceptions from base.Initialize escape this handler.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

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
        public IMvxAsyncCommand IniciarCommand
        {
            get
            {
                // Built on first read and cached in _IniciarCommand, so bindings see one instance.
                if (this._IniciarCommand == null)
                {
                    this._IniciarCommand = new MvxAsyncCommand(async () => await ExecuteIniciarCommand(), () => CanExecuteIniciarCommand());
                }

                return this._IniciarCommand;
            }
        }

        private async Task ExecuteIniciarCommand()
        {
            try
            {
                // No insurance data is passed on, so the welcome screen gets only the Flat value,
                // which is null when there are no input arguments.
                var parametros = new SimulacionSaludWelcomeViewModelArgs()
                {
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<SimulacionSaludWelcomeViewModel, SimulacionSaludWelcomeViewModelArgs>(parametros);
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteIniciarCommand()
        {
            return true;
        }

        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                if (this._volverAInicioCommand == null)
                {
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
        /// Back navigation is routed through ExecuteVolverAInicioCommand, so it behaves like the
        /// return-to-start button.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return ExecuteVolverAInicioCommand();
        }


        #endregion Commands

    }
}
