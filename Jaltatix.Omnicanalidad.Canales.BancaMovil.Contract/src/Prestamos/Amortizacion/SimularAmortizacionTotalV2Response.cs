/*
 * Result of simulating a full early loan repayment, extending BaseApiResponse. It carries the
 * operation Guid, the cancellation and interest-rate risk fees, a fee-or-compensation indicator
 * and accrued interest. It also holds the calculation base, resulting amount, financial loss,
 * differential and loan market value.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Amortizacion
{
    public class SimularAmortizacionTotalV2Response : BaseApiResponse
    {
        public Guid IdOperacion { get; set; }
        /// <summary>
        /// Every amount in this class is a nullable decimal, so an amount that is not returned
        /// stays null rather than zero.
        /// </summary>
        public decimal? ComisionCancelacion { get; set; }
        public decimal? ComisionRiesgoTipoInteres { get; set; }
        public IndicadorComisionOCompensacion IndicadorComisionCompensacion { get; set; }
        public decimal? InteresesCorridos { get; set; }
        public bool Aviso { get; set; }
        public decimal? BaseCalculo { get; set; }
        public decimal? ImporteResultante { get; set; }
        public decimal? PerdidaFinanciera { get; set; }
        public string IrsProximaVersion { get; set; }
        public decimal? Diferencial { get; set; }
        public decimal? ValorMercadoPrestamo { get; set; }
        public decimal? ComisionCancelacionAnticipada { get; set; }
        public decimal? ComisionCancelacionAnticipadaVariable { get; set; }
        public DateTime? FechaPrestamosPeriodoVariable { get; set; }

    }
}
