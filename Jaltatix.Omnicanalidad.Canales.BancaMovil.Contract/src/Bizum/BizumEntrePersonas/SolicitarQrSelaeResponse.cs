/*
 * Response to a QR request. It holds message ids and creation time, an operation state, the entity
 * BIC, a client identifier, the data type to load, creation and validity timestamps, the QR
 * content and its id, plus an error code.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    public class SolicitarQrSelaeResponse : BaseApiResponse
    {
        #region Propiedades
        public string IdMensaje { get; set; }


        public DateTime? FechaCreacionMensaje { get; set; }

        public string IdMensajeOriginal { get; set; }

        /// <summary>
        /// Unlike the nullable dates, Estado is not nullable and reads as the enum's zero value if
        /// it is never set.
        /// </summary>
        public EstadoOperacionSolicitudPago Estado { get; set; }

        public string BicEntidad { get; set; }

        /// <summary>
        /// Duda si es TransaccionId
        /// </summary>
        public string IdInternoClienteParaBanco { get; set; }

        public string TipoDatoACargar { get; set; }

        public DateTime? FechaCreacion { get; set; }

        public DateTime? FechaValidez { get; set; }

        public string CodigoQr { get; set; }

        public string IdCodigoQr { 
            get;
            set;
        }
        #endregion
        public string CodigoError { get; set; }
    }
}
