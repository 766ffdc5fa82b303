/*
 * Settlement line of a tranche: text, amount, currency and a Strong flag.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class LiquidacionTramoDto
    {
		public string Texto { get; set; }

		public decimal Importe { get; set; }

		public string Moneda { get; set; }

		public bool Strong { get; set; }

	}
}
