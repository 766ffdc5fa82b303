/*
 * Handles the signing step of a postponed transfer: it sets the localized title and then delegates
 * initialization to FirmarAplazarOperacionBaseViewModel. When the base reports that its sign
 * command completed, the summary screen opens with empty arguments.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	public class FirmarAplazarTransferenciaViewModelArg : FirmarAplazarOperacionBaseViewModelArg
	{
	}

	public class FirmarAplazarTransferenciaViewModel : FirmarAplazarOperacionBaseViewModel<FirmarAplazarTransferenciaViewModelArg>
	{

		public override Task Initialize()
		{
			// The base task is returned without awaiting, so any failure in the base
			// initialization surfaces to whoever awaits Initialize.
			Title = GetLocalizedText("Title");

			return base.Initialize();
		}

		protected override async Task OnExecuteFirmarCommandCompleted()
		{
			ResumenAplazarTransferenciaViewModelArg arg = new ResumenAplazarTransferenciaViewModelArg();
			await _navigationService.Navigate<ResumenAplazarTransferenciaViewModel, ResumenAplazarTransferenciaViewModelArg>(arg);

		}
	}
}
