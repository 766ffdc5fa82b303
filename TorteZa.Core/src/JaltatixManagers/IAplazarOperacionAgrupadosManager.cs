/*
 * Declares one asynchronous query returning an account's deferrable movements filtered by grouping
 * criteria.
 */
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.JaltatixManagers
{
	public interface IAplazarOperacionAgrupadosManager
	{
		Task<IEnumerable<Movimiento>> GetMovimientos(string cuenta, AgruparMovimientosAplazablesFiltros filtro);
	}
}
