/*
 * A financeable card movement: dates, merchant, operation type, amount, descriptions, currency and
 * exchange data, financing period and deferral options.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion
{
    public class TarjetasMovimientoFinanciable
    {
        public DateTime FechaOperacion { get; set; }
        public string Establecimiento { get; set; }
        public string CodigoEstablecimiento { get; set; }
        public string TipoOperacion { get; set; }
        public decimal Importe { get; set; }
        public string DescripcionConceptoLarga { get; set; }
        public string DescripcionMoneda { get; set; }
        /// <summary>
        /// Nullable decimal; null when no rate is given.
        /// </summary>
        public decimal? CambioAplicadoDivisa { get; set; }
        public string PeriodoFinanciacion { get; set; }
        /// <summary>
        /// A string, whereas MovimientoFinanciableDto uses an int.
        /// </summary>
        public string NumeroMovimiento { get; set; }
        public string Concepto { get; set; }
        public DateTime FechaContable { get; set; }
        /// <summary>
        /// Array of strings; this type fixes no format for its elements.
        /// </summary>
        public string[] Aplazamiento { get; set; }
    }
}
