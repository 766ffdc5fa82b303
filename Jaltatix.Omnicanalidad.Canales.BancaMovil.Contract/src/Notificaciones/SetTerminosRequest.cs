namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones
{
	/// <summary>
	/// Representa la estructura de solicitud del metodo NotificacionesController/SetTerminos
	/// </summary>
	public class SetTerminosRequest
	{
		/// <summary>
		/// The explicit empty constructor keeps a parameterless constructor available for
		/// deserialization.
		/// </summary>
		public SetTerminosRequest()
		{
		}

		/// <summary>
		/// A missing value deserializes as false, which reads as terms not accepted.
		/// </summary>
		public bool AcceptTerms { get; set; }

	}
}
