/*
 * Request listing the encrypted reference codes of the documents to fetch.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia
{
    public class GetDocumentoRequest
    {
        public List<string> CodigosReferenciaCifrados { get; set; }
    }
}
