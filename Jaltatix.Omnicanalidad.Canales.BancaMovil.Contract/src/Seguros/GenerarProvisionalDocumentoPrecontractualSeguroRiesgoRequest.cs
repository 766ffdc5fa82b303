namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
	/// <summary>
	/// Request for the provisional pre-contract document of a risk insurance, chosen by TipoSeguro.
	/// </summary>
	public class GenerarProvisionalDocumentoPrecontractualSeguroRiesgoRequest
	{
		/// <summary>
		/// Tipo del seguro que queremos simular: Accidentes o Hogar.
		/// Por ahora queda restringido al tipo Accidentes.
		/// </summary>
		public TipoSeguro TipoSeguro { get; set; }
	}
}
