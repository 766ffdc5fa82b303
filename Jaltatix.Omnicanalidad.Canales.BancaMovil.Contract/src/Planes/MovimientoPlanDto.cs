/*
 * One plan movement together with the context of its plan. It holds operation and value dates,
 * type, amount, fee and withholding, and optional unit figures. It also carries the linked
 * account, the holder, and the plan-level unit value, balances and units.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class MovimientoPlanDto
    {
        public DateTime FechaOperacionMovimiento { get; set; }
        public DateTime FechaValorMovimiento { get; set; }
        public string TipoOperacionMovimiento { get; set; }
        public decimal ImporteMovimiento { get; set; }
        public decimal ComisionMovimiento { get; set; }
        public decimal RetencionMovimiento { get; set; }
        /// <summary>
        /// The three unit fields are nullable, so a movement can leave them null rather than zero.
        /// </summary>
        public decimal? NumeroParticipacionesMovimiento { get; set; }
        public decimal? ValorLiquidativoMovimiento { get; set; }
        public decimal? SaldoParticipacionesMovimiento { get; set; }
        public string CuentaAsociada { get; set; }
        public string ClalfTitular { get; set; }
        public string NombreTitular { get; set; }
        public string NombrePlan { get; set; }
        public decimal ValorLiquidativoPlan { get; set; }
        public DateTime FechaValorLiquidativoPlan { get; set; }
        public decimal SaldoPlan { get; set; }
        public decimal SaldoParticipacionesPlan { get; set; }
        public decimal ParticipacionesPlan31Diciembre2006 { get; set; }
    }
}
