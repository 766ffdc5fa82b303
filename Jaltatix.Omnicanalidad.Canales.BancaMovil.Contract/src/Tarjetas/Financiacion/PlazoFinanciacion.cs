/*
 * One instalment: due date, amount, interest and remaining balance, all non-nullable decimals or
 * dates.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion
{
    public class PlazoFinanciacion
    {
        public DateTime Fecha { get; set; }
        public decimal Importe { get; set; }
        public decimal Interes { get; set; }
        public decimal SaldoPdte { get; set; }
    }
}
