namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// Questionnaire state plus CaseId; Descripcion carries error text when the state is not
	/// successful.
	/// </summary>
	public class ComprobarEstadoFormularioResponse : BaseApiResponse
	{
		/// <summary>
		/// Estado del formulario.
		/// </summary>
		public EstadoCuestionario EstadoFormulario { get; set; }

		/// <summary>
		/// Identificador del cuestionario en el opentext.
		/// </summary>
		public string CaseId { get; set; }

		/// <summary>
		/// Descripción del error.
		/// </summary>
		public string Descripcion { get; set; }
	}
}
