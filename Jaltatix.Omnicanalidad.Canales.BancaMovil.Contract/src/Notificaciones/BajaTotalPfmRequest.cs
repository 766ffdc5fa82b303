/*
 * Names by DeviceId the device for a full Pfm cancellation.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
	public class BajaTotalPfmRequest
	{
        public string DeviceId { get; set; }
    }
}
