/*
 * Simulation record graph: Simulacion holds version, type, dates, manager, deliverables and
 * applicants, and ClaveDescripcion is an id-plus-description pair reused for both simulation type
 * and deliverable type.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Simulaciones
{
    public class ClaveDescripcion 
    {
        public int Id { get; set; }
        public string Descripcion { get; set; }
    }

    public class Entregable
    {
        public int Id { get; set; }
        /// <summary>
        /// A string rather than a Guid, so its format is not checked by the type.
        /// </summary>
        public string GuidPDF { get; set; }
        public ClaveDescripcion TipoEntregable { get; set; }
    }

    public class Simulacion
    {
        public int SimulacionID { get; set; }
        public int VersionID { get; set; }
        public string VersionSimulacion { get; set; }
        public ClaveDescripcion TipoSimulacion { get; set; }
        public DateTime FechaSimulacion { get; set; }
        /// <summary>
        /// Non-nullable, so it reads DateTime.MinValue if never set.
        /// </summary>
        public DateTime FechaFinVigencia { get; set; }
        public string NifGestor { get; set; }
        public string NombreGestor { get; set; }
        public IEnumerable<Entregable> Entregables { get; set; }
        public IEnumerable<Solicitante> Solicitantes { get; set; }
        /// <summary>
        /// Nullable whole-number amount; a simulation may carry no mortgage amount at all.
        /// </summary>
        public int? ImporteHipoteca { get; set; }
    }

    public class Solicitante
    {
        public bool EsCliente { get; set; }
        public bool SolicitantePresente { get; set; }
        public string DocumentoSolicitante { get; set; }
        public string NiciCliente { get; set; }
        public string ClalfCliente { get; set; }
        public string NombreSolicitante { get; set; }
        public string ApellidosSolicitante { get; set; }
    }
}
