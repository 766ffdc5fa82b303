/*
 * Wraps the list of operation movement rows, each an OperacionMovimientoListado.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class ObtenerOperacionesMovimientos
    {
		public IEnumerable<OperacionMovimientoListado> Operaciones { get; set; }
	}
}
