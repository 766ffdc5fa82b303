/*
 * Totals for a fund account: balance, patrimonial balance, pending movements, currency symbol,
 * nullable portfolio and redemption returns, and per-fund returns. The balances and pending
 * movements are non-nullable, so an unset value reads as zero.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class GetSumatoriosCuentaFondoResponse
    {
        public decimal Saldo { get; set; }
        public decimal SaldoPatrimonial { get; set; }
        public decimal MovimientosPendientes { get; set; }
        public string SimboloMoneda { get; set; }
        public decimal? RentabilidadCartera { get; set; }
        public decimal? RentabilidadReembolso { get; set; }
        /// <summary>
        /// True en caso de ser una cuenta internacional
        /// </summary>
        public bool EsInternacional { get; set; }
        public IEnumerable<RentabilidadFondo> RentabilidadesFondos { get; set; }
	}
}
