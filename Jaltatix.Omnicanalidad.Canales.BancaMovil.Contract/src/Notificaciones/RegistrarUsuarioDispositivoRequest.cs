/*
 * Links the user to a device through its token, id, model and OS version.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
	public class RegistrarUsuarioDispositivoRequest
	{
		public string Token { get; set; }
		public string DeviceId { get; set; }
		public string DeviceModel { get; set; }
		public string OsVersion { get; set; }
	}
}
