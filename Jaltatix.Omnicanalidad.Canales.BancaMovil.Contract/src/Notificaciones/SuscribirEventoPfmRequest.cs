/*
 * Lists the notification event types that the device given by DeviceId should start receiving.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    public class SuscribirEventoPfmRequest
    {
		public IEnumerable<TipoEventoNotificaciones> EventosNotificaciones { get; set; }
        public string DeviceId { get; set; }
    }
}
