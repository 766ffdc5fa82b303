/*
 * Financing details: operation identity and state, card, amounts and rates, months, the financed
 * movement, instalments, due payments, dates, signature data, fees and holder.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion
{
    public class DetalleFinanciacion
    {
        public Guid IdOperacion { get; set; }
        public string CreadaPorUsuario { get; set; }
        public DateTime? FechaHora { get; set; }
        public string TipoOperacion { get; set; }
        public EstadoOperacionTarjeta? Estado { get; set; }
        public string Tarjeta { get; set; }
        public DateTime FechaOperacion { get; set; }
        public string Concepto { get; set; }
        public decimal Importe { get; set; }
        public decimal TipoInteres { get; set; }
        public decimal? TasaAnualEquivalente { get; set; }
        public decimal Interes { get; set; }
        public int NumeroMeses { get; set; }
        /// <summary>
        /// The financed movement; Plazos and Vencimientos below are separate sequences, either of
        /// which may be null.
        /// </summary>
        public MovimientoFinanciableDto Movimiento { get; set; }
        public IEnumerable<PlazoFinanciacion> Plazos { get; set; }
        public decimal? ImportePagado { get; set; }
        public decimal? ImportePendiente { get; set; }
        /// <summary>
        /// Plain bool, reading false when unset.
        /// </summary>
        public bool TieneCancelacion { get; set; }
        public IEnumerable<VencimientoDto> Vencimientos { get; set; }
        public DateTime? FechaFirma { get; set; }
        public DateTime? FechaCaducidad { get; set; }
        public DatosFirma DatosFirma { get; set; }
        /// <summary>
        /// Nullable fees, the same shape as in SimularFinanciacionMovimientoAplazarResponse.
        /// </summary>
        public decimal? Comision { get; set; }
        public decimal? ComisionTotal { get; set; }
        public string Titular { get; set; }
    }
}
