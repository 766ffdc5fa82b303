/*
 * Response listing the pre-signature documents, each with a title and its content.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Mifid
{
    public class ObtenerDocumentosPrefirmaMifidResponse
    {
        public List<DocumentoPrefirma> DocumentosPrefirma { get; set; }
    }
}
