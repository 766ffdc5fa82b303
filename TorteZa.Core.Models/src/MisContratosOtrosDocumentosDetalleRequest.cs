/*
 * Asks for the detail of one other-document by its reference.
 */
namespace TorteZa.Core.Models
{
    public class MisContratosOtrosDocumentosDetalleRequest
    {
        public string Referencia { get; set; }
    }
}
