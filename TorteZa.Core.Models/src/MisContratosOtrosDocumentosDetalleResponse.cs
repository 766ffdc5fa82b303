/*
 * Backend result listing the signers of the requested document.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class MisContratosOtrosDocumentosDetalleResponse : BackendResult
    {
        public IEnumerable<Firmante> Firmantes { get; set; }
    }
}
