/*
 * Confirmation screen that ends the Bizum key sign-up wizard. It takes no input data, and
 * Initialize only sets the localized title, with IsBusy raised while it runs. IrAInicioCommand
 * leaves the flow through a CloseWizardPresentationHint, so the wizard closes instead of returning
 * to the root view. The back gesture is routed to that same command, so going back from this
 * screen also closes the wizard rather than revisiting earlier steps.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Converters;
using MvvmCross.Localization;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BizumAltaClaveBizumConfirmacionViewModelArgs : BaseViewModelArgs
    {
    }

    public class BizumAltaClaveBizumConfirmacionViewModel : BaseReturnableWizardViewModel<BizumAltaClaveBizumConfirmacionViewModelArgs>
    {
        private IMvxAsyncCommand _irAInicioCommand;

        public BizumAltaClaveBizumConfirmacionViewModel()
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


        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {
                return _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteIrAInicioCommand();
                }, CanExecuteIrAInicioCommand));
            }
        }

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                // Any exception from the presentation change goes to HandleTalvotixError without
                // the flag that Initialize passes.
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }


        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;


        /// <summary>
        /// Returns the command's task directly, so whoever awaits the back navigation waits until
        /// the wizard has closed.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return IrAInicioCommand.ExecuteAsync();
        }

    }
}
