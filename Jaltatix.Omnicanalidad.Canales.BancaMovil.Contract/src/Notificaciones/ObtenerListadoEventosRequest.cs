/*
 * Asks for the events of one notification type on the device that DeviceId names.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    public class ObtenerListadoEventosRequest
    {
        public TipoEventoNotificaciones TipoNotificaciones { get; set; }
        public string DeviceId { get; set; }
    }
}
