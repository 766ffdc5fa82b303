/*
 * Response with a boolean outcome, an error code and error text, and a per-beneficiary result
 * list, on top of BaseApiResponse.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    public class AceptarPagoBizumR2PResponse : BaseApiResponse
    {
        public bool Resultado { get; set; }
        public string CodigoError { get; set; }
        public string Error { get; set; }
        public List<BeneficiarioOperacionResponseDto> RespuestaBeneficiarios { get; set; }

    }
}
