namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// Base for document downloads: a file name plus the content as raw bytes.
	/// </summary>
	public class DocumentoBaseResponse : BaseApiResponse
	{
		/// <summary>
		/// Nombre del documento que se descargará.
		/// </summary>
		public string NombreDocumento { get; set; }

		/// <summary>
		/// Documento en bytes.
		/// </summary>
		public byte[] Documento { get; set; }
	}
}
