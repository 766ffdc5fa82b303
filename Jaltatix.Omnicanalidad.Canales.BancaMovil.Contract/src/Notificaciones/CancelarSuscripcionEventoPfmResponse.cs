/*
 * Adds nothing to BaseApiResponse; the base members carry the whole result.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
	public class CancelarSuscripcionEventoPfmResponse: BaseApiResponse
	{
		
	}
}
