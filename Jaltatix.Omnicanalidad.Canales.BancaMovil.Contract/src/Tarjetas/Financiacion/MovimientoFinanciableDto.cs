/*
 * A card movement chosen for financing: dates, concept, merchant, amount and number.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion
{
    public class MovimientoFinanciableDto
    {
        public DateTime FechaContable { get; set; }
        public string Concepto { get; set; }
        public string Establecimiento { get; set; }
        public decimal Importe { get; set; }
        /// <summary>
        /// An int here, while TarjetasMovimientoFinanciable stores the number as a string.
        /// </summary>
        public int NumeroMovimiento { get; set; }
        public DateTime? FechaOperacion { get; set; }
    }
}
