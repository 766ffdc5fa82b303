/*
 * Response listing loan movements. Each MovimientoPrestamoDto keeps its amount and its later
 * balance next to separate sign strings, and its three dates are nullable.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class ConsultaMovimientosPrestamoResponse : BaseApiResponse
    {
        public IEnumerable<MovimientoPrestamoDto> Movimientos { get; set; }
    }

    public class MovimientoPrestamoDto
    {
        public DateTime? FechaVencimiento { get; set; }
        public DateTime? FechaOperacion { get; set; }
        public DateTime? FechaValor { get; set; }
        public string Concepto { get; set; }
        public decimal Importe { get; set; }
        /// <summary>
        /// Importe comes with this separate sign string, so the decimal alone may not show the
        /// direction of the movement.
        /// </summary>
        public string SignoImporte { get; set; }
        public decimal SaldoPosterior { get; set; }
        public string SignoSaldoPosterior { get; set; }
        public string Moneda { get; set; }
    }
}
