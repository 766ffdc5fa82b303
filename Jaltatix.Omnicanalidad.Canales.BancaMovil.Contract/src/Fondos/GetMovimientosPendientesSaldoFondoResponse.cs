/*
 * Pending balance movements of a fund, as OperacionesPendientesDto items in Movimientos.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class GetMovimientosPendientesSaldoFondoResponse
    {
        public IEnumerable<OperacionesPendientesDto> Movimientos { get; set; }
	}
}
