/*
 * Returns the result of a plan contribution with the same fields as
 * AnulacionAportacionPlanEmpleoResponseDto plus NumeroParticipaciones. The two classes share no
 * base type, so a field added to one is not added to the other.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas
{
    /// <summary>
    /// Data exchanged by the call that names it.
    /// </summary>
    public class AportacionPlanEmpleoResponseDto
    {
        public string Cuenta { get; set; }
        public EstadosOperacionesPlanesEmpleo Estado { get; set; }
        public DateTime FechaOperacion { get; set; }
        public DateTime FechaOrden { get; set; }
        /// <summary>
        /// All three dates are non-nullable and read DateTime.MinValue when unset.
        /// </summary>
        public DateTime FechaValorLiquidativo { get; set; }
        public List<string> Firmantes { get; set; }
        public int FirmasAceptadas { get; set; }
        public string IdOperacion { get; set; }
        public decimal Importe { get; set; }
        public string MensajeError { get; set; }
        public string NombreOrdenante { get; set; }
        public string NombrePlan { get; set; }
        /// <summary>
        /// Defaults to zero, so units never assigned and zero units look the same.
        /// </summary>
        public decimal NumeroParticipaciones { get; set; }
        public string NumeroPlan { get; set; }
        public TipoAccion TipoAccion { get; set; }
        public TipoOperacionPlanEmpleo TipoOperacion { get; set; }
        public string Titular { get; set; }
    }
}
