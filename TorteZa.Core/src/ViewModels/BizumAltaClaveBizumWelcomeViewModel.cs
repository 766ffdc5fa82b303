/*
 * Entry screen of the Bizum key enrolment. Continuar opens the PIN screen, while cancel and back
 * both run IrAInicioCommand, which closes this view model. Unlike the later steps, it returns
 * false for IsNonReturnableCheckpoint.
 */
using System;
using MvvmCross.Commands;
using System.Threading.Tasks;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    public class BizumAltaClaveBizumWelcomeViewModelArgs : BaseViewModelArgs
    {
        public BizumAltaClaveBizumWelcomeViewModelArgs()
        {

        }
    }

	public class BizumAltaClaveBizumWelcomeViewModel : BaseReturnableWizardViewModel<BizumAltaClaveBizumWelcomeViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public BizumAltaClaveBizumWelcomeViewModel()
           : base()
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

        private IMvxAsyncCommand _ContinuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _ContinuarCommand = _ContinuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                await _navigationService.Navigate<BizumAltaClaveBizumViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }
		private IMvxAsyncCommand _irAInicioCommand;
		public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand = _irAInicioCommand ?? new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand());
		private async Task ExecuteIrAInicioCommand()
		{
			try
			{
				// Closes only this view model, whereas the other screens' IrAInicioCommand change
				// presentation with a hint.
				await _navigationService.Close(this);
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
        /// Closes the screen through IrAInicioCommand, then reports the cancel as handled by
        /// returning true.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await IrAInicioCommand.ExecuteAsync();
            return true;
        }

        /// <summary>
        /// Back navigation takes the same path as cancel instead of the base behaviour.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await IrAInicioCommand.ExecuteAsync();
        }

	}
}
