namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// Starts signing of the health questionnaire identified by CaseId.
	/// </summary>
	public class FirmarCuestionarioSuscripcionIniciarRequest
	{
		/// <summary>
		/// Identificador del cuestionario de salud a firmar.
		/// </summary>
		public string CaseId { get; set; }
	}
}
