/*
 * Finds one movement by card, movement number and date; the number is decimal here but int in
 * MovimientoFinanciableDto.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion
{
    public class GetDetalleMovimientoFinanciacionRequest
    {
        public string Tarjeta { get; set; }
        public decimal NumeroMovimiento { get; set; }
        public DateTime Fecha { get; set; }
    }
}
