/*
 * Pairs a day with the free hours, held as strings, available on it.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System;
    using System.Collections.Generic;

    public class HuecoAgenda
    {
        public DateTime Dia { get; set; }
        public IEnumerable<string> Horas { get; set; }
    }
}
