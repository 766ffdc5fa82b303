/*
 * Transfer between two goals, with its own id, source and destination goal ids, amount and
 * execution date.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public class TraspasoEntreMetas
    {
        public Guid IdTraspaso { get; set; }
        public Guid IdMetaOrigen { get; set; }
        public Guid IdMetaDestino { get; set; }
        public decimal Importe { get; set; }
        public DateTime FechaEjecucion { get; set; }
    }
}
