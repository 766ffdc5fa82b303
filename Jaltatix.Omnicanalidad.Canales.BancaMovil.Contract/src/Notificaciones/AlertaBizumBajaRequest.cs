/*
 * Names by DeviceId the device to remove from this alert.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
	public class AlertaBizumBajaRequest
	{
        public string DeviceId { get; set; }

    }
}
