/*
 * Lists one plan order with its state, date, contract, destination plan, amount, action and
 * operation type, and flags for cancellation and pending user signature.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas
{
    /// <summary>
    /// Data exchanged by the call that names it.
    /// </summary>
    public class OrdenesPlanEmpleoDto
    {
        public bool AnulacionFinalizada { get; set; }
        public string Contrato { get; set; }
        public EstadosOperacionesPlanesEmpleo Estado { get; set; }
        public DateTime FechaOperacion { get; set; }
        public bool IsFirmaUsuarioPendiente { get; set; }
        /// <summary>
        /// A Guid here, unlike the string IdOperacion of the plan response classes; an unset one is
        /// Guid.Empty.
        /// </summary>
        public Guid IdOperacion { get; set; }
        public string IdPlanDestino { get; set; }
        public decimal Importe { get; set; }
        public string NombrePlanDestino { get; set; }
        public bool PermiteAnulacion { get; set; }
        public TipoAccion TipoAccion { get; set; }
        public TipoOperacionPlanEmpleo TipoOperacion { get; set; }
        /// <summary>
        /// A free string, not an enum like TipoOperacion.
        /// </summary>
        public string TipoOperacionFirma { get; set; }
    }
}
