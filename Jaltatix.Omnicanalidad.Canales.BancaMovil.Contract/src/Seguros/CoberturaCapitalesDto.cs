namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
	/// <summary>
	/// Clase que encapsula las coberturas con sus capitales garantizdos
	/// </summary>
	public class CoberturaCapitalesDto
	{
		/// <summary>
		/// Concepto o Literal de la Cobertura
		/// </summary>
		public string Concepto { get; set; }

		/// <summary>
		/// Estado de la cobertura, WSFI, que puede estar:
		/// Asegurada
		/// No Asegurada 
		/// No aplica
		/// No disponible
		/// </summary>
		public string Estado { get; set; }
	}
}
