namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.SegurosAhorro
{
	/// <summary>
	/// Documento holds base64 text, unlike the byte array used by other document responses.
	/// </summary>
	public class DocumentoAdj
	{
		/// <summary>
		/// Nombre del documento.
		/// </summary>
		public string NombreDocumento { get; set; }

		/// <summary>
		/// Nombre que recibirá el documento en caso de descarga.
		/// </summary>
		public string NombreDescarga { get; set; }

		/// <summary>
		/// Documento en base64.
		/// </summary>
		public string Documento { get; set; }
	}
}
