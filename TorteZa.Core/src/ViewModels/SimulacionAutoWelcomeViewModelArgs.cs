/*
 * Navigation arguments for the auto simulation welcome step, adding the
 * DatosSeguroAutoItemViewModel to the base arguments.
 */
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using Newtonsoft.Json;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross.Commands;


namespace TorteZa.Core.ViewModels
{
	public class SimulacionAutoWelcomeViewModelArgs : BaseViewModelArgs {
		public DatosSeguroAutoItemViewModel DatosSeguroAuto { get; set; }
	}
}
