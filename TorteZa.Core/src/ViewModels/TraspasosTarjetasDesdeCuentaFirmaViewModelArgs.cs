/*
 * Carries the chosen account, card, amount, optional commission, concept and optional operation id
 * between view models.
 */
namespace TorteZa.Core.ViewModels
{
    public class TraspasosTarjetasDesdeCuentaFirmaViewModelArgs : BaseViewModelArgs
    {
        public Guid? IdOperacion { get; set;}

        /// <summary>
        /// Only code in this assembly can set these four values.
        /// </summary>
        public CuentaItemViewModel CuentaSeleccionada { get; internal set; }
        public TarjetasItemViewModel TarjetaSeleccionada { get; internal set; }
        public AmountViewModel Importe { get; internal set; }
        public decimal? Comision { get; internal set; }
        public string Concepto { get; set;}
    }
}
