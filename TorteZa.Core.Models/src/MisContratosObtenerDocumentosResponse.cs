/*
 * Backend result with two single contract documents and four document collections: alerts,
 * specialists, test queries and MiFID, each exposed as its own property.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class MisContratosObtenerDocumentosResponse : BackendResult
    {
        public ContratoDocumento DocumentoTalvotixDirecto { get; set; }
        public ContratoDocumento DocumentoSoloConsultas { get; set; }
        public IEnumerable<ContratoDocumento> Alertas { get; set; }
        public IEnumerable<ContratoDocumento> Especialistas { get; set; }
        public IEnumerable<ContratoDocumento> ConsultaTest { get; set; }
        public IEnumerable<ContratoDocumento> Mifid { get; set; }
    }
}
