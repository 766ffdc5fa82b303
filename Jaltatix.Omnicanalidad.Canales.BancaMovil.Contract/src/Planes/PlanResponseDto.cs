/*
 * Plan catalogue entry: code, flag, names, start date, unit value with its dates, plan type,
 * geographic and financial market, and returns per period. SituacionCuentaPlanesDto extends it
 * with account-specific flags.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class PlanResponseDto
    {
        public string CodigoPlan { get; set; }
        public bool PlanTalvotixPension { get; set; }
        public string NombreAbreviado { get; set; }
        public string Nombre { get; set; }
        public DateTime? FechaInicioPlan { get; set; }
        public decimal ImporteValorLiquidativo { get; set; }
        public DateTime? FechaValorLiquidativo { get; set; }
        public DateTime? FechaCotizacion { get; set; }
        public string TipoPlan { get; set; }
        public string MercadoGeografico { get; set; }
        public string MercadoFinanciero { get; set; }
        /// <summary>
        /// A List here, while DatosExtraPlan exposes the same kind of data as IEnumerable.
        /// </summary>
        public List<EjerciciosResponseDto> RentabilidadTramos { get; set; }
    }
}
