/*
 * Request setting documents to read or unread, either for the listed encrypted reference codes or
 * through the all-documents flag.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia
{
    public class CambiarEstadoDocumentosRequest
    {
        public bool IsCambiarTodosLeido { get; set; }

        public List<string> CodigosReferenciaCifrado { get; set; }

        public bool Leido { get; set; }
    }
}
