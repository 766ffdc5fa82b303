namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
	/// <summary>
	/// Resultado del guardado del formulario o cuestionario
	/// </summary>
	public class GuardarDocumentos
	{
		/// <summary>
		/// Resultado de la operación
		/// </summary>
		public bool Resultado { get; set; }

		/// <summary>
		/// Código de Resultado 
		/// </summary>
		public string CodigoResultado { get; set; }

		/// <summary>
		/// Descripción del resultado
		/// </summary>
		public string DescripcionResultado { get; set; }

		/// <summary>
		/// Identificador generado de 12 caracteres alfanuméricos para el guardado 
		/// del documento dentro del repositorio documental (CCM, GDOx...)
		/// </summary>
		public string IdGuardado { get; set; }

		/// <summary>
		/// Identificador del documento
		/// </summary>
		public string IdentificadorDocumento { get; set; }

		/// <summary>
		/// Resultado del proceso de firma
		/// </summary>
		public string ResultadoCodigoSFD { get; set; }

		/// <summary>
		/// Resultado del proceso de Firma
		/// </summary>
		public string ResultadoDescripcionSFD { get; set; }
	}
}
