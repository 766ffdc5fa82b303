/*
 * Holds locally stored notification settings for the device, with NICIRecordado defaulting to -1
 * and CreationDate to construction time.
 */
using System;

namespace TorteZa.Core.Managers.Notificaciones
{

    public class NotificacionesConfiguracionLocalDispositivo
    {
        public bool Suscrito { get; set; }

        public int NICIRecordado { get; set; } = -1;
        public DateTime CreationDate { get; set; } = DateTime.Now;
    }
}
