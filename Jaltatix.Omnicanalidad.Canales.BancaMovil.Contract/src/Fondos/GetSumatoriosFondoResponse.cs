/*
 * Totals for a single fund. Unlike the account totals, Saldo and MovimientosPendientes are
 * nullable, so a missing value stays distinct from zero, while SaldoPatrimonial still defaults to
 * zero.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class GetSumatoriosFondoResponse
    {
        public decimal? Saldo { get; set; }
        public decimal SaldoPatrimonial { get; set; }
        public decimal? MovimientosPendientes { get; set; }
        public string SimboloMoneda { get; set; }
        public decimal? RentabilidadCartera { get; set; }
        public decimal? RentabilidadReembolso { get; set; }
        /// <summary>
        /// True en caso de ser una cuenta internacional
        /// </summary>
        public bool EsInternacional { get; set; }
    }
}
