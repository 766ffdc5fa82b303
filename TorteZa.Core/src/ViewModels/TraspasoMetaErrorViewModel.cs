/*
 * Final error screen of a goal transfer. It is marked as a checkpoint that cannot be returned to,
 * and its Initialize only sets the title. Every way out, whether through the command, through
 * cancelling with the cross or through back navigation, runs VolverAInicioCommand, which resets
 * the presentation to the root view.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class TraspasoMetaErrorViewModel : BaseReturnableWizardViewModel<TraspasoMetaErrorViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public TraspasoMetaErrorViewModel()
            : base()
        {
        }

        public override async System.Threading.Tasks.Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Commands
        private IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand =>
            _volverAInicioCommand ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteVolverAInicioCommand();
            },
            () =>
            {
                return CanExecuteVolverAInicioCommand();
            });

        private async System.Threading.Tasks.Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // RootViewPresentationHint is built with false, the same hint that is used
                // elsewhere to leave a flow.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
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
        #endregion

        public override async System.Threading.Tasks.Task<bool> OnCancelRequested()
        {
            // Returns true after navigating to report the cancel as handled.
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        public override async System.Threading.Tasks.Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
    }
}
