/*
 * Request for payment purposes filtered by country code and currency.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class GetPropositosRequest
    {
		public string CodigoPais { get; set; }

		public string Moneda { get; set; }

	}
}
