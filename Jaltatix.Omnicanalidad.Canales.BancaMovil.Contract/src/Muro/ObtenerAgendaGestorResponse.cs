/*
 * Maps each day to its free time slots as strings, kept in separate dictionaries for in-person and
 * telephone appointments.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System;
    using System.Collections.Generic;

    public class ObtenerAgendaGestorResponse
    {
        public IDictionary<DateTime, IEnumerable<string>> HuecosDisponiblesPresencial { get; set; }
        public IDictionary<DateTime, IEnumerable<string>> HuecosDisponiblesTelefono { get; set; }
    }
}
