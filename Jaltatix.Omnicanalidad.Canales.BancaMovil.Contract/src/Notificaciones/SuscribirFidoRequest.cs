/*
 * Names by DeviceId the device to subscribe to this service.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    public class SuscribirFidoRequest
    {
        public string DeviceId { get; set; }
    }
}
