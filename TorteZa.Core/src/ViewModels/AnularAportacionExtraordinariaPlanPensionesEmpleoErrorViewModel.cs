/*
 * Error screen of the contribution cancellation flow. It only sets its localized title and offers
 * a way back to the root view. The return-home command, cancel requests and back navigation all
 * run that same command, so each of these exits ends in a RootViewPresentationHint.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Holds no data of its own; the signing screen opens this screen without passing arguments.
    /// </summary>
    public class AnularAportacionExtraordinariaPlanPensionesEmpleoErrorViewModelArgs : BaseViewModelArgs
    {
    }

    public class AnularAportacionExtraordinariaPlanPensionesEmpleoErrorViewModel :
        BaseReturnableWizardViewModel<AnularAportacionExtraordinariaPlanPensionesEmpleoErrorViewModelArgs>
    {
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
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ??= new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteVolverAInicioCommand();
                },
                () => { return CanExecuteVolverAInicioCommand(); }
            );

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
        /// <summary>
        /// Runs the return-home command and then reports the cancel as handled; any navigation
        /// error is caught inside the command, so true is returned either way.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        public override async Task OnBackNavigation()
        {
            // Back navigation goes through the same command as cancel, so both end at the root
            // view.
            await VolverAInicioCommand.ExecuteAsync();
        }
    }
}
