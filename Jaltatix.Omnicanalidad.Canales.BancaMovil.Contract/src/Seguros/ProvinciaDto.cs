namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
	/// <summary>
	/// Dto con los datos de la provincia
	/// </summary>
	public class ProvinciaDto
	{
		/// <summary>
		/// Código de Provincia
		/// </summary>
		public string CodigoProvincia { get; set; }

		/// <summary>
		/// Abreviatura de la Provincia
		/// </summary>
		public string AbreviaturaProvincia { get; set; }

		/// <summary>
		/// Nombre de la Provincia
		/// </summary>
		public string NombreProvincia { get; set; }
	}
}
