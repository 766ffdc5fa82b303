namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
	/// <summary>
	/// Returns the provisional pre-contract document as raw bytes together with its file name.
	/// </summary>
	public class GenerarProvisionalDocumentoPrecontractualSeguroRiesgoResponse : BaseApiResponse
	{
		/// <summary>
		/// Nombre del documento info precontractual.
		/// </summary>
		public string NombreDocumento { get; set; }

		/// <summary>
		/// Documento info precontractual en bytes.
		/// </summary>
		public byte[] Documento { get; set; }
	}
}
