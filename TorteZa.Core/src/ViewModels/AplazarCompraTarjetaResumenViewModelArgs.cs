/*
 * Carries the card, deferred movement and month count from the confirmation step to the summary
 * screen, the same values the detail and signing steps pass.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion;
using TorteZa.Core.ViewModels.Tarjetas.AplazarCompra.Parcial;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class AplazarCompraTarjetaResumenViewModelArgs : BaseViewModelArgs
    {
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }
        public MovimientoAplazadoItemViewModel MovimientoAplazado { get; set; }
        public double MesesAplazamiento { get; set; }
    }
}
