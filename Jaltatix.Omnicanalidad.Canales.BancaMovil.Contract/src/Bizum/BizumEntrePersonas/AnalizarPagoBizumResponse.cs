using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    /// <summary>
    /// Analysis result. EstadoOperacion is nullable, so null means no state was returned rather
    /// than the enum's first member.
    /// </summary>
    public class AnalizarPagoBizumResponse : BaseApiResponse
    {

        #region Propiedades

        /// <summary>
        /// Cambie el tipode retorno a null
        /// </summary>
        public EstadoOperacionSolicitudPago? EstadoOperacion { get; set; }

        /// <summary>
        /// Informacion del nodo OrignalTransactionStatus
        /// </summary>
        public List<AnalizarPago> InformacionSolicitud { get; set; }

        /// <summary>
        /// Filled separately from InformacionSolicitud; the two lists are independent.
        /// </summary>
        public List<BeneficiarioAceptarPagoMultipleDto> BeneficiariosAnalizados { get; set; }

        #endregion
        /// <summary>
        /// Kept outside the region; it is serialized like every other public property.
        /// </summary>
        public string CodigoError { get; set; }
    }
}
