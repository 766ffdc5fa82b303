/*
 * Names by DeviceId the device whose Nici is looked up.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
	public class ObtenerNiciByDispositivoRequest
	{
		public string DeviceId { get; set; }
	}
}
