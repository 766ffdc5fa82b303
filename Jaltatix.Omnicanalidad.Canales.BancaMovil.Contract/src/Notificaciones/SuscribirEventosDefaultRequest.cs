namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
	/// <summary>
	/// Representa la estructura de solicitud del metodo NotificacionesController/SuscribirEventosDefault
	/// </summary>
	public class SuscribirEventosDefaultRequest
	{
		// His request does not need any parameter
	}
}
