/*
 * A settlement expense: description, amount and currency code.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class GastoLiquidacion
    {
		public string Descripcion { get; set; }
		public decimal Importe { get; set; }
		public string Moneda { get; set; }
	}
}
