using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    /// <summary>
    /// Payment request result. A nullable state lets the response mark that no state was returned.
    /// </summary>
    public class SolicitudPagoBizumResponse : BaseApiResponse
    {
        #region Propiedades
        
        /// <summary>
        /// Cambie el tipode retorno a null
        /// </summary>
        public EstadoOperacionSolicitudPago? EstadoOperacion { get; set; }

        /// <summary>
        /// Informacion del nodo OrignalTransactionStatus
        /// </summary>
        public List<SolicitudPago> InformacionSolicitud { get; set; }
        

        #endregion
        /// <summary>
        /// Sits outside the region but is serialized the same way.
        /// </summary>
        public string CodigoError { get; set; }

        public string TextoError { get; set; }
    }
}
