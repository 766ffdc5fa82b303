using System;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// An appointment to add to the phone's calendar.
    /// </summary>
    public class CalendarEvent
    {
        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        public string Lugar { get; set; }
        public DateTime FechaInicio { get; set; }
        public DateTime FechaFin { get; set; }
        public string EmailContacto { get; set; }
        public string TelefonoContacto { get; set; }
    }
}
