/*
 * Final confirmation step of a wizard that marks itself as a non-returnable checkpoint and closes
 * the whole wizard from each of its three exits: the close command, back navigation and a cancel
 * request. Each exit sends a CloseWizardPresentationHint through the navigation service.
 * Initialize only toggles IsBusy around the base initialization.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
	public class MiGestorCitasConfirmacionViewModelArgs : BaseViewModelArgs
	{ }

	public class MiGestorCitasConfirmacionViewModel : BaseReturnableWizardViewModel<MiGestorCitasConfirmacionViewModelArgs>
	{
		protected override bool IsNonReturnableCheckpoint => true;
		public override bool UsarAspaParaCancelar => true;

		public MiGestorCitasConfirmacionViewModel() { }

		public async override Task Initialize()
		{
			await base.Initialize();

			try
			{
				IsBusy = true;
			}
			catch (Exception exc)
			{
				await HandleTalvotixError(exc, true);
			}
			finally
			{
				IsBusy = false;
			}
		}

		#region Cerrar
		private IMvxAsyncCommand _cerrarCommand;
		/// <summary>
		/// Built lazily on first access and then reused, so bindings and OnBackNavigation share the
		/// same command instance.
		/// </summary>
		public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??=
			new MvxAsyncCommand(async () =>
			{
				await ExecuteCerrarCommand();
			},
			() =>
			{
				return CanExecuteCerrarCommand();
			}
		);

		private async Task ExecuteCerrarCommand()
		{
			try
			{
				await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
			}
			catch (Exception exc)
			{
				await HandleTalvotixError(exc);
			}
		}

		private bool CanExecuteCerrarCommand()
		{
			return true;
		}

		#endregion
		/// <summary>
		/// Back navigation runs through CerrarCommand, so failures go to HandleTalvotixError;
		/// OnCancelRequested sends the hint directly and returns its result.
		/// </summary>
		public override Task OnBackNavigation() => CerrarCommand.ExecuteAsync();
		public override Task<bool> OnCancelRequested() => _navigationService.ChangePresentation(new CloseWizardPresentationHint());
	}
}
