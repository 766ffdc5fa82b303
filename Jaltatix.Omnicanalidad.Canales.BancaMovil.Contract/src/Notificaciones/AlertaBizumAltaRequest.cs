/*
 * Names by DeviceId the device to sign up for this alert.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
	public class AlertaBizumAltaRequest
	{
        public string DeviceId { get; set; }
	}
}
