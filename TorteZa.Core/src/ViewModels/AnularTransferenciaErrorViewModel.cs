/*
 * Shows the failure screen of the transfer-cancellation flow with a localized title. Its one
 * action, VolverAInicioCommand, asks the navigation service for a root-view presentation change,
 * and any error from that is passed to HandleTalvotixError.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	/// <summary>
	/// Carries nothing beyond BaseViewModelArgs; the firma screen navigates here without arguments.
	/// </summary>
	public class AnularTransferenciaErrorViewModelArgs : BaseViewModelArgs
	{

	}
	public class AnularTransferenciaErrorViewModel : BaseReturnableWizardViewModel<AnularTransferenciaErrorViewModelArgs>
	{
		protected override bool IsNonReturnableCheckpoint => true;

		private IMvxAsyncCommand _VolverAInicioCommand;

		public IMvxAsyncCommand VolverAInicioCommand => _VolverAInicioCommand ?? (_VolverAInicioCommand = new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), CanExecuteVolverAInicioCommand));

		public override bool UsarAspaParaCancelar => true;

		public AnularTransferenciaErrorViewModel()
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

		private async Task ExecuteVolverAInicioCommand()
		{
			try
			{
				// The change is requested through a RootViewPresentationHint built with true, not
				// by closing this view model directly.
				await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false);
			}

		}

		private bool CanExecuteVolverAInicioCommand()
		{
			return true;
		}

	}
}
