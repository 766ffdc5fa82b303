/*
 * Returns the documents still pending signature, together with an error message text field.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos
{
    public class ConsultaDocumentosPendientesResponse : BaseApiResponse
    {
        public IEnumerable<DocumentoPendienteDto> Documentos { get; set; }
        public string MessageError { get; set; }
    }
}
