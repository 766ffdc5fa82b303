/*
 * Carries the two strings, CuentaSeleccionada and ProceesOrigin, as arguments for a listing view
 * model; it has no behaviour.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;


namespace TorteZa.Core.ViewModels
{
	public class AnularTransferenciaListadoViewModelArgs
	{
		public string CuentaSeleccionada { get; set; }
		public string ProceesOrigin { get; set; }

	}
}
