/*
 * Describes an account hold with its office, dates, class, amount, texts and currency.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    public class RetencionResponse
    {
        public string OficinaOrigen { get; set; }
        /// <summary>
        /// The dates and the amount are nullable, so a missing value stays null rather than
        /// becoming zero.
        /// </summary>
        public DateTime? FechaInicio { get; set; }
        public DateTime? FechaFin { get; set; }
        public string Clase { get; set; }
        public decimal? Importe { get; set; }
        public string Texto { get; set; }
        public string Referencia { get; set; }
        public string Divisa { get; set; }
    }
}
