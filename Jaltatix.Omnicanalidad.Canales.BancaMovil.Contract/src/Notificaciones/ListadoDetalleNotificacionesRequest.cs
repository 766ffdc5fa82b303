namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
	/// <summary>
	/// Representa la estructura de solicitud del metodo NotificacionesController/ListadoDetalleNotificaciones
	/// </summary>
	public class ListadoDetalleNotificacionesRequest
	{
        // His request does not need any parameter
    }
}
