/*
 * Registers a device for notifications with its id, OS version, model and token.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
	public class RegistrarDispositivoRequest
	{
		public string DeviceId { get; set; }
		public string OsVersion { get; set; }
		public string DeviceModel { get; set; }
		public string Token { get; set; }
    }
}
