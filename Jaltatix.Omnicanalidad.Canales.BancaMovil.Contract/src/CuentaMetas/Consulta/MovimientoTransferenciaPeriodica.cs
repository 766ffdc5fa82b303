/*
 * One bank movement produced by a periodic transfer. IdMetodoAhorro links it to its saving method,
 * and long movement and account ids identify it.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public class MovimientoTransferenciaPeriodica
    {
        public Guid IdMetodoAhorro { get; set; }
        public long IdMovimiento { get; set; }
        public long CuentaId { get; set; }
        public int NumeroMovimiento { get; set; }
        public decimal Importe { get; set; }
        public DateTime FechaReal { get; set; }
        public string Texto2 { get; set; }
    }
}
