/*
 * One card movement: its identifier, financing eligibility, state and month range, merchant,
 * currency details, operation and posting dates, amount, remaining balance, status, and three
 * financing-status flags.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class MovimientoTarjeta
    {
        public string NumMovimiento { get; set; }
        public bool Financiable { get; set; }
        public bool Financiado { get; set; }
        public string PeriodoFinanciacion { get; set; }
        /// <summary>
        /// The minimum and maximum financing months are nullable ints, so a movement can carry no
        /// range at all.
        /// </summary>
        public int? MesesFinanciacionMinimo { get; set; }
        public int? MesesFinanciacionMaximo { get; set; }
        public string Establecimiento { get; set; }
        public string CodigoEstablecimiento { get; set; }
        public string InfoCambioMoneda { get; set; }
        /// <summary>
        /// Both dates are non-nullable DateTime, so an unset value reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime FechaOperacion { get; set; }
        public DateTime FechaContable { get; set; }
        public decimal Importe { get; set; }
        public string MonedaOriginal { get; set; }
        /// <summary>
        /// SaldoRemanente, CambioAplicadoDivisa and ImporteOpMonedaOrigen are nullable decimals,
        /// absent when not supplied, while Importe is always present.
        /// </summary>
        public decimal? SaldoRemanente { get; set; }
        public string Estado { get; set; }
        public string IdMovimientoPfm { get; set; }
        public string DescripcionSoporte { get; set; }
        public string DescripcionMoneda { get; set; }
        public decimal? CambioAplicadoDivisa { get; set; }
        public decimal? ImporteOpMonedaOrigen { get; set; }
        /// <summary>
        /// These three flags are bool?, so null, false and true are three distinct states.
        /// </summary>
        public bool? FinanciacionCancelada { get; set; }
        public bool? FinanciacionPendiente { get; set; }
        public bool? FinanciacionFinalizada { get; set; }
    }
}
