namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarterasFondos
{
    using System;
    /// <summary>
    /// One period of the portfolio's asset evolution. Every amount is nullable, so a missing figure
    /// stays null and is never zero.
    /// </summary>
    public class EvolucionPatrimonialDto
    {
        /// <summary>
        /// Formato YYYYMM Año del semestre en curso, con formato YYYYMM.
        /// </summary>
        public string Periodo { get; set; }

        /// <summary>
        /// Monto del saldo de la cuenta al inicio del periodo solicitado.
        /// </summary>
        public decimal? SaldoInicioPeriodo { get; set; }

        /// <summary>
        /// Monto de aportaciones realizadas durante el periodo.
        /// </summary>
        public decimal? Aportacion { get; set; }

        /// <summary>
        /// Monto de reembolso realizadas durante el periodo.
        /// </summary>
        public decimal? Reembolso { get; set; }

        /// <summary>
        /// Monto del saldo de la cuenta al final del periodo solicitado
        /// </summary>
        public decimal? SaldoFinPeriodo { get; set; }

        /// <summary>
        /// Monto del acumulado de revalorizaciones durante el periodo.
        /// </summary>
        public decimal? Revalorizacion { get; set; }

        /// <summary>
        /// Fecha de inicio de periodo  subperiodo. formato(aaaa-mm-dd)
        /// </summary>
        public DateTime? FechaInicioPeriodo { get; set; }

        /// <summary>
        /// Fecha de fin de periodo subperiodo. formato(aaaa-mm-dd)
        /// </summary>
        public DateTime? FechaFinPeriodo { get; set; }
    }
}
