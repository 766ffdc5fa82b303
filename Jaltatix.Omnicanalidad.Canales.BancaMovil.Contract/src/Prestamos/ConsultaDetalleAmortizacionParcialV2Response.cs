/*
 * Response body for the partial amortization detail query, carrying the BaseApiResponse fields
 * plus one DetalleOperacionAmortizacionAnticipada in DatosDetalle.
 */
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    [DataContract]
    public class ConsultaDetalleAmortizacionParcialV2Response : BaseApiResponse
    {
        /// <summary>
        /// DatosDetalle.
        /// </summary>
        [DataMember]
        public DetalleOperacionAmortizacionAnticipada DatosDetalle { get; set; }
    }
}
