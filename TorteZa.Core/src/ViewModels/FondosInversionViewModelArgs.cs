/*
 * Passes fund-view state as settable properties on top of BaseViewModelArgs: the fund list,
 * selected fund, account number, selected fund account, full product list and an operable flag.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
	public class FondosInversionViewModelArgs : BaseViewModelArgs
	{
		public List<FondoItemViewModel> Fondos { get; set; }
		public FondoItemViewModel FondoSeleccionado { get; set; }
		public string NumCuenta { get; set; }
		/// <summary>
		/// The internal setter means only code in this assembly can assign it; outside code can
		/// only read it.
		/// </summary>
		public CuentaFondoItemViewModel CuentaFondoSeleccionada { get; internal set; }
		/// <summary>
		/// Likewise internal setter, so the list reference is assigned only inside this assembly.
		/// </summary>
		public List<PosicionGlobalCuentaFondosPerfiladaDto> TodosProductos { get; internal set; }
		public bool EsOperable { get; set; }
	}
}
