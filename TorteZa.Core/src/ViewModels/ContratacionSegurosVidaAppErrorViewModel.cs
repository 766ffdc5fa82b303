/*
 * Shows an error screen for the life-insurance flow whose only action returns the user to the root
 * view. Initialize sets the localized title. VolverAInicioCommand and back navigation both run
 * ExecuteVolverAInicioCommand, so leaving this screen always lands on the root rather than an
 * earlier step of the wizard.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{

    public class ContratacionSegurosVidaAppErrorViewModelArgs : BaseViewModelArgs
    {
    }

    public class ContratacionSegurosVidaAppErrorViewModel : BaseReturnableWizardViewModel<
        ContratacionSegurosVidaAppErrorViewModelArgs>
    {

        #region Bindings

        protected override bool IsNonReturnableCheckpoint => true;        
        public override bool UsarAspaParaCancelar => true;
        #endregion
        public ContratacionSegurosVidaAppErrorViewModel()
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

        #region Bindings

        private IMvxAsyncCommand _VolverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                // The command is created on first access and then reused; its CanExecute always
                // returns true, so it is never disabled.
                return _VolverAInicioCommand ?? (_VolverAInicioCommand =
                    new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(),
                        () => CanExecuteVolverAInicioCommand()));
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // RootViewPresentationHint clears the navigation back to the root view; any
                // failure is handled by HandleTalvotixError instead of propagating to the command.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation is redirected to the root instead of the previous wizard step.
        /// </summary>
        public async override Task OnBackNavigation()
        {
            await ExecuteVolverAInicioCommand();
        }
        #endregion
    }
}
