/*
 * Per-plan figures within a plans account. These cover current-year contributions and benefits,
 * balance, optional provision, unit count and related dates. Flags tell whether the plan is
 * active, has a periodic contribution and which operations it allows.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class DatosPlanesDto
    {
        public string Plan { get; set; }
        public string NombrePlan { get; set; }
        public decimal AportacionesAnioActual { get; set; }
        public decimal PrestacionAnioActual { get; set; }
        public decimal Saldo { get; set; }
        /// <summary>
        /// Nullable, as is FechaProvision, so an absent provision stays apart from zero.
        /// </summary>
        public decimal? ProvisionMatematica { get; set; }
        public bool IndicadorAportacion { get; set; }
        public bool IndicadorPrestacion { get; set; }
        public string ContingenciaCubierta { get; set; }
        public DateTime? FechaProvision { get; set; }
        public bool Activo { get; set; }
        public bool TieneAportacionPeriodica { get; set; }
        public DateTime? FechaValorLiquidativo { get; set; }
        public decimal? NumeroParticipaciones { get; set; }
        public bool PermiteAportacionExtraordinariaEmpleo { get; set; }

        /// <summary>
        /// Optional extra data holding the short name and the returns per period.
        /// </summary>
        public DatosExtraPlan DatosExtra { get; set; }

    }
}
