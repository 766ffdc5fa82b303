/*
 * Filter for listing cash operations by order type, recipient name parts, account, date range and
 * status.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash
{
    public class GetOperacionesCorreosCashRequest
    {
        public TipoOrden TipoOrden { get; set; }

        public string NombreDestinatario { get; set; }

        public string Apellido1Destinatario { get; set; }

        public string Apellido2Destinatario { get; set; }

        public string Cuenta  { get; set; }

        /// <summary>
        /// Both dates are nullable, so either end of the range can be left open.
        /// </summary>
        public DateTime? FechaDesde { get; set; }

        public DateTime? FechaHasta { get; set; }

        public EstadoOrden Estado { get; set; }
    }
}
