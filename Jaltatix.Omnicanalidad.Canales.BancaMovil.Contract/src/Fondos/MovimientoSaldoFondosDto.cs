/*
 * Carries one settled fund movement as settable properties with no logic; amounts and unit counts
 * are decimal, and only the acquisition date may be absent.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// A settled movement of a fund position.
    /// </summary>
    public class MovimientoSaldoFondosDto
    {
        public string Cuenta { get; set; }
        public string CodigoValor { get; set; }
        public string ISIN { get; set; }
        public string NombreFondo { get; set; }
        public string TipoOperacion { get; set; }
        public DateTime FechaOperacion { get; set; }
        public DateTime FechaValor { get; set; }
        public DateTime FechaValorLiquidativo { get; set; }
        /// <summary>
        /// Null when no acquisition date is sent; the other three dates are non-nullable and read
        /// DateTime.MinValue if never set.
        /// </summary>
        public DateTime? FechaAdquisicion { get; set; }
        /// <summary>
        /// Every decimal here defaults to zero, so an amount that was never set looks the same as a
        /// real zero.
        /// </summary>
        public decimal Importe { get; set; }
        public decimal ImporteAdquisicion { get; set; }
        public decimal ImporteParticipacion { get; set; }
        public decimal ValorLiquidativo { get; set; }
        public decimal NumeroParticipaciones { get; set; }
        public decimal Saldo { get; set; }
        public decimal SaldoParticipaciones { get; set; }
        public decimal MaximoReembolso { get; set; }
        public decimal Comision { get; set; }
        public decimal Retencion { get; set; }
    }
}
