using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    /// <summary>
    /// Datos del ingreso detallado
    /// </summary>
    public class GetDetalleMovimientoTransferenciaPeriodicaResponse : BaseApiResponse
    {
        /// <summary>
        /// Numero de ingreso
        /// </summary>
        public long IdMovimiento { get; set; }

        /// <summary>
        /// This is a reference type, so it deserialises to null when the sender omits it. Check it
        /// before reading any transfer details. IdMovimiento here is a long, while MovimientoMeta
        /// uses a string id.
        /// </summary>
        public TransferenciaPeriodicaConsulta TransferenciaPeriodica { get; set; }

        /// <summary>
        /// Importe de la operacion
        /// </summary>
        public decimal Importe { get; set; }

        /// <summary>
        /// Fecha de la operacion de ingreso
        /// </summary>
        public DateTime FechaMovimiento { get; set; }
    }
}
