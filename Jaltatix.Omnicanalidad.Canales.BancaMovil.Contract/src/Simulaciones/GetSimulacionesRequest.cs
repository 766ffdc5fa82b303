/*
 * Filter for querying simulations by applicant, manager, office and channel strings, plus optional
 * deletion flag, id, type and date ranges.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Simulaciones
{
    public class GetSimulacionesRequest
    {
        public string DocumentoSolicitante { get; set; }
        public string NifGestor { get; set; }
        public string NombreSolicitante { get; set; }
        public string ApellidosSolicitante { get; set; }
        public string NombreGestor { get; set; }
        public string Oficina { get; set; }
        public string Canal { get; set; }
        /// <summary>
        /// Nullable bool, so null is a third state distinct from true and false.
        /// </summary>
        public bool? Eliminada { get; set; }
        public int? SimulacionID { get; set; }
        public int? TipoSimulacion { get; set; }
        /// <summary>
        /// Creation and validity each take a From/To pair; any bound may be null independently of
        /// the others.
        /// </summary>
        public DateTime? FechaDesde { get; set; }
        public DateTime? FechaHasta { get; set; }
        public DateTime? FechaVigenciaDesde { get; set; }
        public DateTime? FechaVigenciaHasta { get; set; }
    }
}
