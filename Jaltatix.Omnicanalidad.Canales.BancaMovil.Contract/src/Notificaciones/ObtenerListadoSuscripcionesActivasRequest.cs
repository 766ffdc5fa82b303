/*
 * Names by DeviceId the device whose active subscriptions are requested.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
    public class ObtenerListadoSuscripcionesActivasRequest
    {
        public string DeviceId { get; set; }
    }
}
