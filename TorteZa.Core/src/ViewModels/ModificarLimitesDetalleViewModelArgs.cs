/*
 * Carries the selected card and its credit, purchase and cash-machine limit values into the limit
 * detail screen; the confirmation args carry the same four fields.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;

namespace TorteZa.Core.ViewModels
{
    public class ModificarLimitesDetalleViewModelArgs : BaseViewModelArgs
    {
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }

        public LimiteTarjetaCredito LimiteMensualCredito { get; set; }
        public LimiteTarjetaCompras LimiteComprasDiarias { get; set; }
        public LimiteTarjetaCajeros LimiteDisposicionEnCajeros { get; set; }
    }
}
