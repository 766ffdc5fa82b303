/*
 * Carries the selected account, the amount and the goal into the withdrawal detail screen.
 */
using TorteZa.Core.Managers;

namespace TorteZa.Core.ViewModels
{
    public class RetiradaExtraordinariaMetaDetalleViewModelArgs : BaseViewModelArgs
    {
        public CuentaItemViewModel CuentaSeleccionada { get; set; }
        public AmountViewModel Importe { get; set; }
        public MetaItemViewModel Meta { get; set; }
    }
}
