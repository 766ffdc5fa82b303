/*
 * Names by DeviceId the device to unsubscribe from this service.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    public class DesuscribirFidoRequest
    {
        public string DeviceId { get; set; }
    }
}
