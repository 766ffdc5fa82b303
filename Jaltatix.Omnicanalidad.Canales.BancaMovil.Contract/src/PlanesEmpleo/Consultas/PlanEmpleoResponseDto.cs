/*
 * Describes one plan: code, names, type, markets, start and quote dates, net asset value with its
 * optional date, a flag and per-period returns.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas
{
    /// <summary>
    /// Data exchanged by the call that names it.
    /// </summary>
    public class PlanEmpleoResponseDto
    {
        public string CodigoPlan { get; set; }
        public DateTime FechaCotizacion { get; set; }
        public DateTime FechaInicioPlan { get; set; }
        /// <summary>
        /// The only nullable date; FechaCotizacion and FechaInicioPlan read DateTime.MinValue when
        /// unset.
        /// </summary>
        public DateTime? FechaValorLiquidativo { get; set; }
        public decimal ImporteValorLiquidativo { get; set; }
        public string MercadoFinanciero { get; set; }
        public string MercadoGeografico { get; set; }
        public string Nombre { get; set; }
        public string NombreAbreviado { get; set; }
        public bool PlanTalvotixPension { get; set; }
        /// <summary>
        /// Not initialised, so it may be null as well as empty.
        /// </summary>
        public List<EjerciciosPlanEmpleoResponseDto> RentabilidadTramos { get; set; }
        public string TipoPlan { get; set; }
    }
}
