/*
 * Names by DeviceId the device to remove from notification registration.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
	public class DesregistrarDispositivoRequest
	{
        public string DeviceId { get; set; }
    }
}
