/*
 * Fund movements returned as a sequence of MovimientoSaldoFondosDto items.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class GetMovimientosFondosResponse
    {
        public IEnumerable<MovimientoSaldoFondosDto> Movimientos { get; set; }
    }
}
