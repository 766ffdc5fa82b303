/*
 * Paged listing request with optional start and end dates and a sort order given as a string.
 */
using System;

namespace TorteZa.Core.Models
{
    public class MisContratosOtrosDocumentosListadoRequest
    {
        public DateTime? FechaInicio { get; set; }
        public DateTime? FechaFin { get; set; }
        public string Orden { get; set; }
        public int Pagina { get; set; }
    }
}
