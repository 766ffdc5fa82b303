/*
 * Filters and pages an appointment query: UltimoRegistro gives the paging position, nullable dates
 * bound the range, and subject, topic, holder, creator and type lists narrow it, with an active
 * flag, sort order and manager id.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System;
    using System.Collections.Generic;

    public class ObtenerCitasRequest
    {
        public int UltimoRegistro { get; set; }
        public DateTime? FechaDesde { get; set; }
        public DateTime? FechaHasta { get; set; }
        public string Asunto { get; set; }
        public IEnumerable<string> Tema { get; set; }
        public IEnumerable<string> NiciTitular { get; set; }
        public IEnumerable<string> Creador { get; set; }
        public IEnumerable<string> TipoCita { get; set; }
        public bool Activa { get; set; }
        public string Orden { get; set; }
        public string IdGestor { get; set; }
    }
}
