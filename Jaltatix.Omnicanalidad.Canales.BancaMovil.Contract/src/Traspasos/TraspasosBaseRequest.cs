/*
 * Base data of an account transfer request: destination and origin accounts, amount, currency,
 * payee, concept and creator name.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos
{
	public partial class TraspasosBaseRequest
	{
		public string CuentaDestino { get; set; }

		public string CuentaOrigen { get; set; }

		public decimal Importe { get; set; }

		public string Moneda { get; set; }

		public string Beneficiario { get; set; }

		public string Concepto { get; set; }

		public string NombreCreador { get; set; }

	}
}
