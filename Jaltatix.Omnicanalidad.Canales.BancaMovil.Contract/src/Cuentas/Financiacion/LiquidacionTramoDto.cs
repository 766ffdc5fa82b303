namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Financiacion
{
    /// <summary>
    /// One display line of a settlement, giving its text, amount, currency and whether it is
    /// emphasised.
    /// </summary>
    public class LiquidacionTramoDto
    {
        /// <summary>
        /// Texto de la linea
        /// </summary>
        public string Texto { get; set; }

        /// <summary>
        /// Importe a liquidar por tramo
        /// </summary>
        public decimal Importe { get; set; }

        /// <summary>
        /// Moneda en la se liquida el tramo
        /// </summary>
        public string Moneda { get; set; }

        /// <summary>
        /// Indica si el texto debe mostrarse resaltado
        /// </summary>
        public bool Strong { get; set; }
    }
}
