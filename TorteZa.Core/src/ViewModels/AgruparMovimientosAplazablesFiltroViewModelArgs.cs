/*
 * Holds a single settable Filtro of type AgruparMovimientosAplazablesFiltros, alongside whatever
 * BaseViewModelArgs provides.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
	public class AgruparMovimientosAplazablesFiltroViewModelArgs : BaseViewModelArgs
	{
		public AgruparMovimientosAplazablesFiltros Filtro { get; set; }
		public AgruparMovimientosAplazablesFiltroViewModelArgs()
		{

		}
	}
}
