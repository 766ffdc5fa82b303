/*
 * Identifies by Token the user-device registration to remove.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
	public class DesregistrarUsuarioDispositivoRequest
	{
        public string Token { get; set; }
	}
}
