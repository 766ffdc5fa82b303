/*
 * Details of a financing to cancel: operation identity and state, card, amounts and rates, months,
 * paid and pending totals, due payments, dates, signature data and holder.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion
{
    public class DetalleCancelarFinanciacion
    {
        public Guid IdOperacion { get; set; }
        public string CreadaPorUsuario { get; set; }
        public DateTime? FechaHora { get; set; }
        /// <summary>
        /// Present here but not in DetalleFinanciacion.
        /// </summary>
        public int NumeroOperacion { get; set; }
        public string TipoOperacion { get; set; }
        /// <summary>
        /// Nullable state, so null is possible alongside the enum values.
        /// </summary>
        public EstadoOperacionTarjeta? Estado { get; set; }
        public string Tarjeta { get; set; }
        /// <summary>
        /// Non-nullable, while the cancellation, signing and expiry dates may be null.
        /// </summary>
        public DateTime FechaOperacion { get; set; }
        public string Concepto { get; set; }
        /// <summary>
        /// Amount, rate and interest are non-nullable and read 0 when unset; paid and pending
        /// amounts may be null.
        /// </summary>
        public decimal Importe { get; set; }
        public decimal TipoInteres { get; set; }
        public decimal? TasaAnualEquivalente { get; set; }
        public decimal Interes { get; set; }
        public int NumeroMeses { get; set; }
        public decimal? ImportePagado { get; set; }
        public decimal? ImportePendiente { get; set; }
        public IEnumerable<VencimientoDto> Vencimientos { get; set; }
        public DateTime? FechaCancelacion { get; set; }
        public DateTime? FechaFirma { get; set; }
        public DatosFirma DatosFirma { get; set; }
        public string Titular { get; set; }
        public DateTime? FechaCaducidad { get; set; }
    }
}
