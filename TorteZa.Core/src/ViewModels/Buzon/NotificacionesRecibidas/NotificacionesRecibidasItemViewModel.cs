using System;

namespace TorteZa.Core.ViewModels.Buzon.NotificacionesRecibidas
{
    /// <summary>
    /// One received notification of the inbox: when it came and its text.
    /// </summary>
    public class NotificacionesRecibidasItemViewModel : ParcialBaseViewModel
    {
        public DateTime Fecha { get; set; }

        public string Hora { get; set; }

        public string Mensaje { get; set; }
    }
}
