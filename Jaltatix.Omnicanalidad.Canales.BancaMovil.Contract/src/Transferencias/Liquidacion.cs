/*
 * A single settlement entry of label text, amount and currency; LiquidacionDto groups these.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public partial class Liquidacion
    {
        public string Texto { get; set; }

        public decimal Importe { get; set; }

        public string Moneda { get; set; }
    }
}
