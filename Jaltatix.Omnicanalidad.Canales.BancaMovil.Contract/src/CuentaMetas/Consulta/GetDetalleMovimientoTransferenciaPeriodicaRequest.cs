/*
 * Request that identifies a periodic-transfer movement by source account, amount and date, because
 * it carries no movement id.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public class GetDetalleMovimientoTransferenciaPeriodicaRequest
    {
        public string CuentaOrigenCcc { get; set; }
        public decimal Importe { get; set; }
        public DateTime FechaMovimiento { get; set; }
    }
}
