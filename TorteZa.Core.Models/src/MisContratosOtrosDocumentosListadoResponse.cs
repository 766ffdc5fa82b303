/*
 * Backend result holding the listed other contract documents as ContratoDocumento items.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class MisContratosOtrosDocumentosListadoResponse : BackendResult
    {
        public IEnumerable<ContratoDocumento> OtrosDocumentos { get; set; }
    }
}
