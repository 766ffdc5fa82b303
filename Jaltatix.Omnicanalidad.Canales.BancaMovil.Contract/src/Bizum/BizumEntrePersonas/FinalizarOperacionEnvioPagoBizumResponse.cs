/*
 * Result of finishing a send-payment operation: the signature state, a title and message, a list
 * of per-beneficiary responses and an error code. Unlike the sibling responses, it does not extend
 * BaseApiResponse.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas
{
    public class FinalizarOperacionEnvioPagoBizumResponse
    {
        #region Propiedades
        public EstadoFirma EstadoFirma { get; set; }
        public string Mensaje { get; set; }
        public string Titulo { get; set; }
        public List<BeneficiarioOperacionResponseDto> RespuestaBeneficiarios { get; set; }
        public string CodigoError { get; set; }
        #endregion
    }
}
