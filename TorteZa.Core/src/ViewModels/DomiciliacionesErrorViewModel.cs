/*
 * Error step of the domiciliaciones wizard. Initialize sets only the localized title. Every exit
 * (the VolverAInicio command, a cancel request or back navigation) resets the presentation to the
 * root with a RootViewPresentationHint.
 */
using TorteZa.Core.Presenters;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class DomiciliacionesErrorViewModelArgs : BaseViewModelArgs
    {
    }

    public class DomiciliacionesErrorViewModel : BaseReturnableWizardViewModel<DomiciliacionesErrorViewModelArgs>
    {
        private IMvxAsyncCommand _volverAInicioCommand;
        /// <summary>
        /// Marked as a non-returnable checkpoint, unlike the detail step.
        /// </summary>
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
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Created on first access and cached; with concurrent execution disallowed, repeated
        /// triggers are not run while a reset is in progress.
        /// </summary>
        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ?? (_volverAInicioCommand =
            new MvxAsyncCommand(async () => { await ExecuteVolverAInicioCommand(); }, () => { return CanExecuteVolverAInicioCommand(); }, false));

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Returns true once the command has run. Navigation errors are already handled inside
        /// ExecuteVolverAInicioCommand, so none propagate from here.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();

            return true;
        }

        /// <summary>
        /// Back navigation runs the same root reset as the command.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
    }
}
