/*
 * Runs an error step of a wizard. On initialization it loads a localized title. It offers two
 * commands: one navigates to GestionDispositivosAgregarDispositivoViewModel, and the other asks
 * the navigation service for a root presentation change. Back navigation calls the second
 * command's handler, so the back action and IrAInicioCommand end in the same place. Every action
 * sends its exceptions to HandleTalvotixError instead of letting them escape. GenerarDataLayer
 * builds the analytics dictionary from fixed labels plus the process origin and transaction ID of
 * the input arguments.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class EnrolamientoFIDOErrorViewModel: BaseReturnableWizardViewModel<EnrolamientoFIDOErrorViewModelArgs>
    {
		private IMvxAsyncCommand _reintentarCommand;
		private IMvxAsyncCommand _irAInicioCommand;

		protected override bool IsNonReturnableCheckpoint => true;

		public override bool UsarAspaParaCancelar => true;

		public EnrolamientoFIDOErrorViewModel()
        {
        }

		public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                // IsBusy is set back to false in the finally block, so the busy flag clears even
                // when loading the title throws.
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
		/// The command is built on first access and cached in _reintentarCommand, so every later
		/// read returns the same instance. CanExecuteReintentarCommand returns true, so the command
		/// is never disabled.
		/// </summary>
		public IMvxAsyncCommand ReintentarCommand => _reintentarCommand ?? (_reintentarCommand = new MvxAsyncCommand(
				async () => await ExecuteReintentarCommand(),
				() => CanExecuteReintentarCommand()));

		private async Task ExecuteReintentarCommand()
		{
            try
            {
                // Retry starts the registration again from GestionDispositivosAgregarDispositivoViewModel rather than
                // going back to an earlier step.
                await _navigationService.Navigate<GestionDispositivosAgregarDispositivoViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

		private bool CanExecuteReintentarCommand() => true;



		public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(
			async () => await ExecuteIrAInicioCommand(),
			() => CanExecuteIrAInicioCommand()));

		private async Task ExecuteIrAInicioCommand()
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

		private bool CanExecuteIrAInicioCommand() => true;

		/// <summary>
		/// Back reuses ExecuteIrAInicioCommand, so its errors are caught there as well.
		/// </summary>
		public override Task OnBackNavigation()
		{
			return ExecuteIrAInicioCommand();
		}
        #region Analytics

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new AdobeAnalyticsService.DataLayerBuilder()
                                            .WithPageContentType("error")
                                            .WithSubsections("control dispositivos", "alta dispositivo seguro", "error", "", "", "")
                                            .WithProductType("control dispositivos")
                                            .WithProcessType("operativa cliente")
                                            .WithProcessName("alta dispositivo seguro")
                                            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                                            .WithTransactionID(InputParameter?.Flat?.TransactionId)
                                            .Build();
        }
        #endregion
    }
}
