using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    /// <summary>
    /// Confirmation result. A nullable state lets the response say that no state was returned.
    /// </summary>
    public class ConfirmarSolicitudPagoBizumResponse : BaseApiResponse
    {
        #region Propiedades

        /// <summary>
        /// Cambie el tipode retorno a null
        /// </summary>
        public EstadoOperacionSolicitudPago? EstadoOperacion { get; set; }

        /// <summary>
        /// Informacion del nodo OrignalTransactionStatus
        /// </summary>
        public List<ConfirmarSolicitudPago> ConfirmacionSolicitud { get; set; }




        #endregion
        /// <summary>
        /// Error fields sit beside the inherited BaseApiResponse members and are serialized along
        /// with them.
        /// </summary>
        public string CodigoError { get; set; }
        public string TextoError { get; set; }
    }
}
