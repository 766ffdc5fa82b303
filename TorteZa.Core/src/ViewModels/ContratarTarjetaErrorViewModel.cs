/*
 * Shows the error screen that the summary step navigates to when signing the card contract is
 * rejected. Initialize only sets the localized title. The single exit returns to the root view,
 * and back navigation takes that same path.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Threading.Tasks;
using System;

namespace TorteZa.Core.ViewModels
{
	/// <summary>
	/// Declares no members of its own; the summary step navigates here without passing arguments.
	/// </summary>
	public class ContratarTarjetaErrorViewModelArgs : BaseViewModelArgs
	{
		public ContratarTarjetaErrorViewModelArgs() : base() { }
	}

	public class ContratarTarjetaErrorViewModel : BaseReturnableWizardViewModel<ContratarTarjetaErrorViewModelArgs>
	{
		#region " Propiedades "

		/// <summary>
		/// Returns true, unlike the summary step, which returns false.
		/// </summary>
		protected override bool IsNonReturnableCheckpoint
		{
			get
			{
				return true;
			}
		}

		public override bool UsarAspaParaCancelar
		{
			get
			{
				return true;
			}
		}

		#endregion

		#region " Constructor "

		public ContratarTarjetaErrorViewModel() : base() { }

		#endregion

		#region " Initialize "

		public override async Task Initialize()
		{
			await base.Initialize();

			try
			{
				IsBusy = true;

				Title = GetLocalizedText(nameof(Title));
			}
			catch (Exception exception)
			{
				await HandleTalvotixError(exception, navigateBack: true);
			}
			finally
			{
				IsBusy = false;
			}
		}

		#endregion

		#region " Comandos "

		private IMvxAsyncCommand _VolverAInicioCommand;
		public IMvxAsyncCommand VolverAInicioCommand
		{
			get
			{
				return _VolverAInicioCommand ??= new MvxAsyncCommand(
					execute: async () =>
					{
						await ExecuteVolverAInicioCommand();
					},
					canExecute: () => CanExecuteVolverAInicioCommand());
			}
		}

		private async Task ExecuteVolverAInicioCommand()
		{
			try
			{
				// Resets presentation to the root view without animation, leaving the contracting
				// flow.
				await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
			}
			catch (Exception exception)
			{
				// navigateBack is false, so a failure here keeps the error screen open.
				await HandleTalvotixError(exception, navigateBack: false);
			}
		}

		private bool CanExecuteVolverAInicioCommand()
		{
			return true;
		}

		#endregion

		#region " Navegación "

		/// <summary>
		/// Back navigation is redirected to the root view instead of using the base behavior.
		/// </summary>
		public override async Task OnBackNavigation()
		{
			await ExecuteVolverAInicioCommand();
		}

		#endregion
	}
}
