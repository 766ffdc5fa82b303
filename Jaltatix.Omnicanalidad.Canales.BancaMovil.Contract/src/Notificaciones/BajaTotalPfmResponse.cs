/*
 * Reports the outcome of a full Pfm cancellation through one error flag.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
	public class BajaTotalPfmResponse
	{
		public bool Error { get; set; }
    }
}
