/*
 * One page of financeable movements plus the VerMas flag, which reads false when unset.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion
{
    public class GetTarjetasMovimientosFinanciablesResponse : BaseApiResponse
    {
        public IEnumerable<TarjetasMovimientoFinanciable> Movimientos { get; set; }
        public bool VerMas { get; set; }
    }
}
