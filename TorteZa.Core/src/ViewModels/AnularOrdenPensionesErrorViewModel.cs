/*
 * Error screen of the pension-order cancellation flow, with an args type that adds nothing to the
 * base. Initialize only loads the localized title. Every way out, whether the back-to-start
 * command, cancel or back navigation, ends in the same presentation change with a
 * RootViewPresentationHint built with false.
 */
using TorteZa.Core.Presenters;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries nothing beyond the base arguments, as this screen needs no data from earlier steps.
    /// </summary>
    public class AnularOrdenPensionesErrorViewModelArgs : BaseViewModelArgs
    {
    }

    public class AnularOrdenPensionesErrorViewModel : BaseReturnableWizardViewModel<AnularOrdenPensionesErrorViewModelArgs>
    {
        private IMvxAsyncCommand _volverAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public AnularOrdenPensionesErrorViewModel()
        {
        }

        public override async Task Initialize()
        {
			await base.Initialize();

			try
			{
				IsBusy = true;
				Title = GetLocalizedText(nameof(Title));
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

        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                return _volverAInicioCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteVolverAInicioCommand();
                }, () => CanExecuteVolverAInicioCommand());
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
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
        /// Cancel reuses VolverAInicioCommand, so any exception is handled inside that command, and
        /// true is returned once it completes.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        /// <summary>
        /// Back navigation is routed through the same command, so it behaves exactly like the
        /// back-to-start button.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
    }
}
