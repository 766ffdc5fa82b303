namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// Beneficiario de un seguro de vida
	/// </summary>
	public class BeneficiarioSeguroVida
	{
		/// <summary>
		/// Porcentaje del seguro a beneficiar
		/// </summary>
		public decimal Porcentaje { get; set; }

		/// <summary>
		/// NIF del beneficiario
		/// </summary>
		public string NIF { get; set; }

		/// <summary>
		/// NombreCompleto del beneficiario
		/// </summary>
		public string NombreCompleto { get; set; }
	}
}
