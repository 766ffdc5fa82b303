using MvvmCross.Commands;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Confirmation screen shown when the user declines or closes the add-device steps: yes leaves
    /// the steps for the root screen, no goes back to the step it came from.
    /// </summary>
    public class GestionDispositivosAgregarDispositivoEstasSeguroViewModel : BaseReturnableWizardViewModel
    {
        private IMvxAsyncCommand _responderSiCommand;
        private IMvxAsyncCommand _responderNoCommand;

        protected override bool IsNonReturnableCheckpoint => false;

        public override async Task Initialize()
        {
            await base.Initialize();
            Title = GetLocalizedText("Title");
        }

        public IMvxAsyncCommand ResponderSiCommand => _responderSiCommand ??= new MvxAsyncCommand(ExecuteResponderSiCommand);

        private async Task ExecuteResponderSiCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public IMvxAsyncCommand ResponderNoCommand => _responderNoCommand ??= new MvxAsyncCommand(ExecuteResponderNoCommand);

        private async Task ExecuteResponderNoCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
    }
}
