/*
 * Extends BaseViewModelArgs with one settable property holding a selected
 * BizumMovimientoViewModel, with no validation or defaults.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class BizumUltimaActividadDetalleMovimientoBizumViewModelArgs : BaseViewModelArgs
    {
        public BizumMovimientoViewModel MovimientoSelected
        {
            get;
            set;
        }
    }
}
