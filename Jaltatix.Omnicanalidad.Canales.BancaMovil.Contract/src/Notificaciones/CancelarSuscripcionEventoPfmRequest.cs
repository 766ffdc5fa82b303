/*
 * Lists the notification event types that the device given by DeviceId should stop receiving.
 */
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    public class CancelarSuscripcionEventoPfmRequest
    {
		public IEnumerable<TipoEventoNotificaciones> EventosNotificaciones { get; set; }
        public string DeviceId { get; set; }
	}
}
