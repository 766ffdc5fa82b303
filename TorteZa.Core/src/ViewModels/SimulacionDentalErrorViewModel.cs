/*
 * Error screen of the dental simulation with two actions. A restart navigates to the simulation
 * welcome screen carrying only Flat from this screen's arguments. The other action returns to the
 * root view. Back navigation also returns to the root, so the back action does not re-enter the
 * failed step.
 */
using MvvmCross.Commands;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Localization;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class SimulacionDentalErrorViewModelArgs : BaseViewModelArgs
    {
    }
    public class SimulacionDentalErrorViewModel : BaseReturnableWizardViewModel<SimulacionDentalErrorViewModelArgs>
    {
        #region IniciarCommand

        IMvxAsyncCommand _IniciarCommand;
        public IMvxAsyncCommand IniciarCommand => _IniciarCommand ?? (_IniciarCommand = new MvxAsyncCommand(async () => { await ExecuteIniciarCommand(); }, () => CanExecuteIniciarCommand()));
        private async Task ExecuteIniciarCommand()
        {
            try
            {
                // Only Flat is set on the new arguments, and it is null when this screen got no
                // input.
                var simulacionDentalContratacionWelcomeViewModelArgs = new SimulacionDentalWelcomeViewModelArgs { Flat = InputParameter?.Flat };
                await _navigationService.Navigate<SimulacionDentalWelcomeViewModel, SimulacionDentalWelcomeViewModelArgs>(simulacionDentalContratacionWelcomeViewModelArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }
        private bool CanExecuteIniciarCommand()
        {
            return true;
        }
        #endregion

        #region VolverAInicioCommand

        IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(async () => { await ExecuteVolverAInicioCommand(); }, () => CanExecuteVolverAInicioCommand()));
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Resets to the root view through a presentation hint, rather than closing just
                // this screen.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }

        }
        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
        /// <summary>
        /// Back follows the same path as VolverAInicioCommand.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteVolverAInicioCommand();
        }
        #endregion

        #region Métodos
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        #endregion

        #region Constructor
        public override async Task Initialize()
        {
            //Inicialización del ViewModel
            await base.Initialize();
            try
            {
                // Only the title is set. The busy flag is cleared in finally even if localization
                // throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            { IsBusy = false; }
        }
        #endregion
    }
}
