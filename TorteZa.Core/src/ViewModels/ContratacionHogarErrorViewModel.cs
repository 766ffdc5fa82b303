/*
 * Shows an end-of-flow error step of the home-insurance wizard. It only sets the localized title,
 * and both its command and back navigation close the whole wizard instead of going to an earlier
 * step.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries nothing beyond what BaseViewModelArgs provides.
    /// </summary>
    public class ContratacionHogarErrorViewModelArgs : BaseViewModelArgs
    {
        public ContratacionHogarErrorViewModelArgs()
        {

        }
    }

    public class ContratacionHogarErrorViewModel : BaseReturnableWizardViewModel<ContratacionHogarErrorViewModelArgs>
    {
        private IMvxAsyncCommand _volverAInicioCommand;
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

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
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }


        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(
            async () => { await ExecuteVolverAInicioCommand(); },
            () => { return CanExecuteVolverAInicioCommand(); }));

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Closes the wizard through a presentation hint instead of navigating to a
                // specific view model. Failures go to HandleTalvotixError and are not rethrown.
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }
        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        public override Task OnBackNavigation()
        {
            // Back navigation reuses the close-wizard path, so the user cannot step back into
            // earlier wizard steps from here.
            return ExecuteVolverAInicioCommand();
        }
    }
}
