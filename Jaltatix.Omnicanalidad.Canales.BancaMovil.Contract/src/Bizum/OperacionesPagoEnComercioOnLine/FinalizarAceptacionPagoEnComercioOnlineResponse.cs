/*
 * Signature state, message, title, per-beneficiary results and an error code. Like
 * FinalizarAceptacionConsentimientoBizumIDResponse, it does not extend BaseApiResponse.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.OperacionesPagoEnComercioOnLine
{
    public class FinalizarAceptacionPagoEnComercioOnlineResponse
    {
        public EstadoFirma EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
        public List<BeneficiarioOperacionResponseDto> Beneficiarios { get; set; }
        public string CodigoError { get; set; }
    }

}
