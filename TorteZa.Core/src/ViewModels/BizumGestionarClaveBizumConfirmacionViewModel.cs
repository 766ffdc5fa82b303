/*
 * Confirmation screen at the end of a Bizum key operation. Its only action, IrAInicioCommand, asks
 * the navigation service to change presentation with a CloseWizardPresentationHint, and back
 * navigation is routed to that same command.
 */
using System;
using MvvmCross.Commands;
using System.Threading.Tasks;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    public class BizumGestionarClaveBizumConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public BizumGestionarClaveBizumConfirmacionViewModelArgs()
        {

        }
    }

    public class BizumGestionarClaveBizumConfirmacionViewModel : BaseReturnableWizardViewModel<BizumGestionarClaveBizumConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public BizumGestionarClaveBizumConfirmacionViewModel()
			:base()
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

        public override bool UsarAspaParaCancelar => true;

        private IMvxAsyncCommand _irAInicioCommand;

        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand = _irAInicioCommand ?? new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand());

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                // Uses a CloseWizardPresentationHint, while the error screen and the PIN screen
                // use RootViewPresentationHint.
                await _navigationService.ChangePresentation(new Presenters.CloseWizardPresentationHint());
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

		/// <summary>
		/// Back runs the same command as the button, replacing the base back behaviour on this
		/// screen.
		/// </summary>
		public override Task OnBackNavigation()
		{
			return IrAInicioCommand.ExecuteAsync();
		}
	}
}
