/*
 * Financing breakdown in three fixed slots, LF1 to LF3, each with an optional amount, a currency
 * and a due date kept as a string.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    using System;

    public partial class DatosFinanciacionDto
    {
        public Guid? IdLiquidacion;
        /// <summary>
        /// Nullable, so a slot can be left without an amount.
        /// </summary>
        public decimal? ImptDesgloseLF1 { get; set; }
        public string DivisaFinanciacionLF1 { get; set; }
        public string FechaVencimientoLF1 { get; set; }
        public decimal? ImptDesgloseLF2 { get; set; }
        public string DivisaFinanciacionLF2 { get; set; }
        public string FechaVencimientoLF2 { get; set; }
        public decimal? ImptDesgloseLF3 { get; set; }
        public string DivisaFinanciacionLF3 { get; set; }
        public string FechaVencimientoLF3 { get; set; }
    }
}
