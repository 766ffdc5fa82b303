/*
 * Holds the information screen of the transfer-cancellation flow: Initialize sets the localized
 * title, VolverCommand closes this view model, and InformacionFlat sends a state-tracking data
 * layer keyed by the TransactionID and ProcessOrigin passed in as arguments.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	public class AnularTransferenciaAcercaDeViewModelArgs
	{
		public string TransactionID { get; set; }
		public string ProcessOrigin { get; set; }

	}
	public class AnularTransferenciaAcercaDeViewModel : BaseWizardViewModel<AnularTransferenciaAcercaDeViewModelArgs>
	{

		public AnularTransferenciaAcercaDeViewModel()
		{
		}

		/// <summary>
		/// IsBusy is raised only around the title lookup and is reset in finally, so a failing
		/// lookup still clears the busy flag after the error handler runs.
		/// </summary>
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

		public IMvxAsyncCommand VolverCommand => _VolverCommand ?? (_VolverCommand = new MvxAsyncCommand(async () => await ExecuteVolverCommand(), CanExecuteVolverCommand));
		private IMvxAsyncCommand _VolverCommand;

		private async Task ExecuteVolverCommand()
		{
			try
			{
				// Closes this screen only, returning to whatever screen opened it.
				await _navigationService.Close(this);
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false);
			}

		}

		private bool CanExecuteVolverCommand()
		{
			return true;
		}
		/// <summary>
		/// Both arguments are read with null-conditionals, so a missing InputParameter sends null
		/// TransactionID and ProcessOrigin values instead of throwing.
		/// </summary>
		public void InformacionFlat()
		{

			TrackState(new DataLayerBuilder()
				.WithSubsections("anular transferencia", "informacion")
				.WithTransactionID(InputParameter?.TransactionID)
				.WithProcessType("operativa cliente").WithProcessName("anular transferencia")
				.WithProcessOrigin(InputParameter?.ProcessOrigin)
				.Build());
		}
		/// <summary>
		/// Returns no dictionary; this screen's tracking data is built in InformacionFlat instead.
		/// </summary>
		public override Dictionary<string, string> GenerarDataLayer()
		{
			return null;
		}
	}
}
