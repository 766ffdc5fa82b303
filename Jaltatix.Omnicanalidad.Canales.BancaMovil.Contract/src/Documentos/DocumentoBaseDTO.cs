/*
 * Base for document list entries, holding the identifier, document date and concept shared by the
 * signed and pending entries.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos
{
    public class DocumentoBaseDto
    {
        public string Id { get; set; }
        public DateTime FechaDocumento { get; set; }
        public string Concepto { get; set; }
    }
}
