/*
 * Returns a set of attachment descriptions and a VerMas flag for more.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System.Collections.Generic;

    public class ObtenerDocumentosResponse
    {
        public IEnumerable<AdjuntoDocumento> Adjuntos { get; set; }
        public bool VerMas { get; set; }
    }
}
