/*
 * Carries the arguments for the purchase deferral confirmation step: the chosen card, the deferred
 * movement, an operation identifier and the number of months, held as a double.
 */
using System;
using TorteZa.Core.ViewModels.Tarjetas;
using TorteZa.Core.ViewModels.Tarjetas.AplazarCompra.Parcial;

namespace TorteZa.Core.ViewModels
{
    public class AplazarCompraTarjetaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }
        public MovimientoAplazadoItemViewModel MovimientoAplazado { get; set; }
        public Guid IdOperacion { get; set; }
        public double MesesAplazamiento { get; set; }
    }
}
