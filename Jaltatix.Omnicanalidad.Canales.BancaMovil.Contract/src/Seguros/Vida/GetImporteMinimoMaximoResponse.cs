namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Vida
{
	/// <summary>
	/// Minimum and maximum simulation amounts, returned as decimals.
	/// </summary>
	public class GetImporteMinimoMaximoResponse : BaseApiResponse
	{
		/// <summary>
		/// Importe mínimo con el que se puede simular un seguro de vida.
		/// </summary>
		public decimal ImporteMinimo { get; set; }

		/// <summary>
		/// Importe máximo con el que se puede simular un seguro de vida.
		/// </summary>
		public decimal ImporteMaximo { get; set; }
	}
}
