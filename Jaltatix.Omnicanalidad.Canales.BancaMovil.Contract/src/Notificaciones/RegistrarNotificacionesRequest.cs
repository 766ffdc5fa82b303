/*
 * Registers notification settings held in a NotificationDto, of a given TipoNotificacion, for one
 * device.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    public class RegistrarNotificacionesRequest
    {
        public NotificationDto AjusteNotificacion { get; set; }
        public TipoNotificacion TipoNotificacion { get; set; }
        public string DeviceId { get; set; }
    }
}
