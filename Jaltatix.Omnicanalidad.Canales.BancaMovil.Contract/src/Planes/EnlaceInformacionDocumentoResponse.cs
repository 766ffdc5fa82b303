/*
 * Wraps the sequence of document links returned as information documents.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class EnlaceInformacionDocumentoResponse
    {
        public IEnumerable<EnlaceDocumentoResponseDto> Documentos { get; set; }
    }
}
