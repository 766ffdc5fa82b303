/*
 * Requests a compressed download of several documents, identified by a sequence of Guids.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos
{
    public class DescargaDocumentosComprimidosListContenidoEstaticoRequest
    {
        public IEnumerable<Guid> IdDocumentosList { get; set; }
    }
}
