using TorteZa.Core.Helpers;
using TorteZa.Core.Models.Citas;
using TorteZa.Core.Models.Contratacion;
using TorteZa.Core.Models.Seguros;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService.Events;
using TorteZa.Core.Services.AnalyticsService;
using TorteZa.Core.Services.AnalyticsService.Events.v1;
using TorteZa.Core.Services.Citas;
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
