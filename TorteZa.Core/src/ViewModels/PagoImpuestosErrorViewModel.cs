/*
 * End screen shown when the tax payment fails. Initialize only sets the localized title, and the
 * single command leaves the flow through a RootViewPresentationHint. Cancel and back navigation
 * both run that same command, so each exit from this screen goes to the start.
 */
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Managers;
using TorteZa.Core.Converters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries nothing beyond the base arguments.
    /// </summary>
    public class PagoImpuestosErrorViewModelArgs : BaseViewModelArgs
    {
    }

    public class PagoImpuestosErrorViewModel : BaseReturnableWizardViewModel<PagoImpuestosErrorViewModelArgs>
    {
        private IMvxAsyncCommand _volverAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public PagoImpuestosErrorViewModel()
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
                // A failure while setting the title passes true for navigateBack, whereas a
                // failure when going to the start passes false.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand()));

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Cancel waits for the go-to-start command to finish and then returns true.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
    }
}
