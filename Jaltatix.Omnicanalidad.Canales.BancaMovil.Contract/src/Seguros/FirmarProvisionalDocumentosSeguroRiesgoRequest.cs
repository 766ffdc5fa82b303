namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
	/// <summary>
	/// Request for provisional signing of risk insurance documents, chosen by TipoSeguro.
	/// </summary>
	public class FirmarProvisionalDocumentosSeguroRiesgoRequest
	{
		/// <summary>
		/// Tipo del seguro que queremos simular: Accidentes o Hogar.
		/// Por ahora queda restringido al tipo Accidentes.
		/// </summary>
		public TipoSeguro TipoSeguro { get; set; }
	}
}
