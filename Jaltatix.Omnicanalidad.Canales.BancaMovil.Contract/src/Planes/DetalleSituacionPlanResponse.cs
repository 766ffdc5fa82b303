/*
 * Detailed situation of one plan. It holds the current balance and its variation in the year,
 * units and unit value, and the systematic-plan text and amount. Unit counts and their valuations
 * are kept at two fixed year-end cut-offs, next to beneficiaries, provision data and ready-made
 * display texts.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class DetalleSituacionPlanResponse
    {
        #region Propiedades

        public string Nombre { get; set; }
        public string Cuenta { get; set; }
        public DateTime? FechaSituacionActual { get; set; }
        public decimal Saldo { get; set; }
        public decimal VariacionAnioEnCurso { get; set; }
        public DateTime? FechaPrimeraAportacion { get; set; }
        public decimal Participaciones { get; set; }
        public decimal ValorLiquidativo { get; set; }
        public string TextoPlanSistematico { get; set; }
        public decimal ImportePlanSistematico { get; set; }
        /// <summary>
        /// Units and their valuation at the first fixed year-end cut-off; the pair below follows
        /// the same pattern for the second.
        /// </summary>
        public decimal Participaciones31Dic2006 { get; set; }
        public decimal ValoracionParticipaciones31Dic2006 { get; set; }
        public decimal Participaciones31Dic2015 { get; set; }
        public decimal ValoracionParticipaciones31Dic2015 { get; set; }
        public string Beneficiarios { get; set; }
        public decimal? ProvisionMatematica { get; set; }
        public string ContingenciaCubierta { get; set; }
        public DateTime? FechaProvision { get; set; }
        public decimal AportacionesAnioActual { get; set; }
        /// <summary>
        /// The Txt-prefixed strings carry text beside the typed values above; nothing in this class
        /// keeps the two in step.
        /// </summary>
        public string TxtBeneficiarios { get; set; }
        public string TxtSituacion2007 { get; set; }
        public string TxtSituacion2015 { get; set; }
        public string TxtSituacionActual { get; set; }
        public string TxtAportaciones { get; set; }

        #endregion
    }
   
}
