using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    /// <summary>
    /// Refund result. Here EstadoOperacion is not nullable, so a missing state reads as the enum's
    /// first member.
    /// </summary>
    public class DevolucionBizumPagadoResponse : BaseApiResponse
    {
        #region Propiedades

        /// <summary>
        /// ETIQUETA IdentificacionMensaje
        /// </summary>
        public string IdentificacionMensaje { get; set; }

        /// <summary>
        /// ETIQUETA  CreationDatetTime
        /// </summary>
        public DateTime? FechaMensaje { get; set; }

        /// <summary>
        /// ETIQUETA  BICIdentificationOrdenante
        /// </summary>
        public string BicOrdenante { get; set; }
        /// <summary>
        /// ETIQUETA  OriginalMessageName
        /// </summary>
        public string MensajeOriginalOperacion { get; set; }

        /// <summary>
        /// Informacion etiqueta EstadoOperacion
        /// </summary>
        public EstadoOperacionSolicitudPago EstadoOperacion { get; set; }

        /// <summary>
        /// Separate from the request's end-to-end id; its name carries the PPII suffix.
        /// </summary>
        public string IdTransacccionExtremoAExtremoPPII { get; set; }

        /// <summary>
        /// ETIQUETA  StorageIdentification
        /// </summary>
        public string IdTransaccion { get; set; }

        public string ReferenciaOperacionAsignada { get; set; }


        #endregion
        /// <summary>
        /// A null code is the only way to tell that no error code came back.
        /// </summary>
        public string CodigoError { get; set; }

        public string TextoError { get; set; }
    }
}
