using System;
using System.Threading.Tasks;
using MvvmCross.Commands;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The one-off pension plan contribution's confirmation step, shown once it is signed: it opens
    /// the summary with the contribution; leaving it goes back to the root view, not to signing.
    /// </summary>
    public class AportacionExtraordinariaPensionesConfirmacionViewModel : BaseReturnableWizardViewModel<AportacionExtraordinariaPensionesConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            Title = GetLocalizedText("Title");
        }

        private IMvxAsyncCommand _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ??= new MvxAsyncCommand(ExecuteVerResumenCommand);

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                await _navigationService.Navigate<AportacionExtraordinariaPensionesResumenViewModel, AportacionExtraordinariaPensionesConfirmacionViewModelArgs>(InputParameter);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex: ex, navigateBack: false);
            }
        }

        public override async Task<bool> OnCancelRequested()
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            return true;
        }
    }
}
