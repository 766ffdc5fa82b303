/*
 * Shows that the transfer cancellation succeeded: Initialize builds the localized title and a
 * description carrying the order number. VerResumenCommand forwards the same
 * DatosOperacionTransferencia to the summary screen, and CerrarCommand routes closing through
 * OnBackNavigation.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	public class AnularTransferenciaConfirmacionViewModelArgs : BaseViewModelArgs
	{
		public DatosOperacionTransferencia DatosOperacionTransferencia { get; set; }
	}
	public class AnularTransferenciaConfirmacionViewModel : BaseReturnableWizardViewModel<AnularTransferenciaConfirmacionViewModelArgs>
	{
		protected override bool IsNonReturnableCheckpoint => true;

		private string _descripcion;

		public override bool UsarAspaParaCancelar => true;

		public AnularTransferenciaConfirmacionViewModel()
		{
		}

		public override async Task Initialize()
		{
			await base.Initialize();
			try
			{
				IsBusy = true;
				Title = GetLocalizedText("Title");
				// With a null InputParameter or DatosOperacionTransferencia, string.Format
				// receives null and renders the placeholder as empty text. If the localized text
				// is "Orden {0} anulada" and NumeroOrden is "123", the result is "Orden 123
				// anulada".
				Descripcion = string.Format(GetLocalizedText("Descripcion"),
				InputParameter?.DatosOperacionTransferencia?.NumeroOrden);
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
		public string Descripcion
		{
			get => _descripcion;
			set => SetProperty(ref _descripcion, value);
		}

		public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(async () => await ExecuteVerResumenCommand(), CanExecuteVerResumenCommand));
		private IMvxAsyncCommand _verResumenCommand;

		private async Task ExecuteVerResumenCommand()
		{
			try
			{
				// Unlike Initialize, this reads InputParameter without a null check. A null
				// argument throws here, and the catch hands the exception to HandleTalvotixError
				// instead of navigating.
				AnularTransferenciaResumenViewModelArgs arg = new AnularTransferenciaResumenViewModelArgs()
				{
					DatosOperacionTransferencia = InputParameter.DatosOperacionTransferencia
				};

				await _navigationService.Navigate<AnularTransferenciaResumenViewModel, AnularTransferenciaResumenViewModelArgs>(arg);
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false);
			}
		}

		private bool CanExecuteVerResumenCommand()
		{
			return true;
		}

		/// <summary>
		/// Only defers to the base class; it is kept as the single path that CerrarCommand uses.
		/// </summary>
		public override async Task OnBackNavigation()
		{
			await base.OnBackNavigation();
		}
		public IMvxAsyncCommand CerrarCommand => cerrarCommand ?? (cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand()));
		private IMvxAsyncCommand cerrarCommand;

		/// <summary>
		/// The close button and back navigation share one route, so any base-class handling applies
		/// to both.
		/// </summary>
		private async Task ExecuteCerrarCommand()
		{
			await OnBackNavigation();
		}

	}
}
