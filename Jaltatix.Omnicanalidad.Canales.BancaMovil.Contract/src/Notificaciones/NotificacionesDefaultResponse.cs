namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
	/// <summary>
	/// Representa la estructura de respuesta del metodo NotificacionesController/SuscribirEventosDefault.
	/// </summary>
	public class NotificacionesDefaultResponse : BaseApiResponse
	{
		/// <summary>
		/// Resultado de la operación
		/// </summary>
		public bool Result { get; set; }

		/// <summary>
		/// Mensaje de descripcion a confirmar cuando la operacion conlleva validaciones
		/// </summary>
		public string Message { get; set; }
	}
}
