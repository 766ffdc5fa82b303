/*
 * Handles the postpone step for a transfer on top of AplazarOperacionBaseViewModel, which receives
 * IAplazarOperacionManager through the constructor. The title is set before base initialization.
 * When the base signals that its confirm command completed, the signing screen opens.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	public class AplazarTransferenciaViewModelArg : AplazarOperacionBaseViewModelArg
	{
		/// <summary>
		/// The internal setter lets only code in this assembly fill in the validation result.
		/// </summary>
		public ValidarVopResponse ResultVoP { get; internal set; }
	}

	public class AplazarTransferenciaViewModel : AplazarOperacionBaseViewModel<AplazarTransferenciaViewModelArg>
	{
		public AplazarTransferenciaViewModel(IAplazarOperacionManager aplazarOperacionManager) : base(aplazarOperacionManager)
		{
		}
		public override async Task Initialize()
		{
			Title = GetLocalizedText("Title");
			await base.Initialize();
		}

		protected override async Task OnExecuteConfirmarCommandCompleted()
		{
			// The argument is created empty, so nothing from this screen is passed to the signing
			// step.
			FirmarAplazarTransferenciaViewModelArg arg = new FirmarAplazarTransferenciaViewModelArg();

			await _navigationService.Navigate<FirmarAplazarTransferenciaViewModel, FirmarAplazarTransferenciaViewModelArg>(arg);

		}
	}
}
