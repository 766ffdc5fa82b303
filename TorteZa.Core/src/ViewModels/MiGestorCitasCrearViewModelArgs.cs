/*
 * Arguments holding a single email string. Any code can read it.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.ViewModels;
using static TorteZa.Core.Helpers.Constants;
using static TorteZa.Core.Services.AdobeAnalyticsService.DataLayerBuilder;

namespace TorteZa.Core.ViewModels
{
	public class MiGestorCitasCrearViewModelArgs
	{
		/// <summary>
		/// Only settable inside this assembly.
		/// </summary>
		public string EmailGestor { get; internal set; }
	}
}
