/*
 * Describes one deposit: its key, its currency, an optional amount and Tae, and required opening
 * and maturity dates.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Depositos
{
    public class Deposito
    {
        public string ClaveIPF { get; set; }
        public string Moneda { get; set; }
        public decimal? Importe { get; set; }
        public decimal? Tae { get; set; }
        public DateTime FechaApertura { get; set; }
        public DateTime FechaVencimiento { get; set; }
    }
}
