/*
 * Response body for the total amortization detail query, shaped like the partial one, but
 * DatosDetalle is a DetalleOperacionCancelacionAnticipada, which has no Vencimientos list.
 */
using System.Runtime.Serialization;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    [DataContract]
    public class ConsultaDetalleAmortizacionTotalV2Response : BaseApiResponse
    {
        /// <summary>
        /// DatosDetalle.
        /// </summary>
        [DataMember]
        public DetalleOperacionCancelacionAnticipada DatosDetalle { get; set; }
    }
}
