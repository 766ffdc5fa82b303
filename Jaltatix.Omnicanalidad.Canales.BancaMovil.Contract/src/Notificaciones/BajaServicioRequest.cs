namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
	/// <summary>
	/// Representa la estructura de solicitud del metodo NotificacionesController/BajaServicio
	/// </summary>
	public class BajaServicioRequest
	{
		// His request does not need any parameter
	}
}
