/*
 * Empty request body for listing registered devices; it declares no properties.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
	public class ObtenerDispositivosRegistradosRequest
	{
    }
}
