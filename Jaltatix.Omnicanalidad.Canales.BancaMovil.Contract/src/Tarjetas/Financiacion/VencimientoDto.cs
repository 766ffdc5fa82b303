/*
 * One due payment; amount, date and the Vencido flag are all nullable.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion
{
    public class VencimientoDto
    {
        public decimal? Importe { get; set; }
        public DateTime? Fecha { get; set; }
        public bool? Vencido { get; set; }
    }
}
