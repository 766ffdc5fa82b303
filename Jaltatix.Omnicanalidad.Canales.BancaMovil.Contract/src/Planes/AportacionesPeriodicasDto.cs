/*
 * Describes one periodic contribution to a plan. It holds the account and plan it belongs to, the
 * holder and beneficiaries, the unit balance and amount, and the periodicity, growth and situation
 * settings. Three flags mark whether a modification, suspension or resumption is still pending.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class AportacionesPeriodicasDto
    {
        public string Cuenta { get; set; }
        public string Plan { get; set; }
        public string NombrePlan { get; set; }
        public string Titular { get; set; }
        public DateTime? FechaPrimeraAportacion { get; set; }
        public DateTime? FechaSituacion { get; set; }
        public string Beneficiarios { get; set; }
        public decimal SaldoParticipaciones { get; set; }
        /// <summary>
        /// Nullable, unlike SaldoParticipaciones, so a missing value stays apart from zero.
        /// </summary>
        public decimal? DerechoConsolidado { get; set; }
        public decimal Importe { get; set; }
        public TipoPeriodicidadPlanesEnum TipoPeriodicidad { get; set; }
        public TipoAumentoCuotaPlanesEnum TipoCrecimiento { get; set; }
        public TipoSituacionAportacionesPeriodicasEnum TipoSituacion { get; set; }
        public decimal CrecimientoCuota { get; set; }
        /// <summary>
        /// Nullable, while CrecimientoCuota is not and defaults to zero when unset.
        /// </summary>
        public decimal? CrecimientoPorcentual { get; set; }
        public bool ModificacionPendiente { get; set; }
        public bool SuspensionPendiente { get; set; }
        public bool ReanudacionPendiente { get; set; }
    }
}
