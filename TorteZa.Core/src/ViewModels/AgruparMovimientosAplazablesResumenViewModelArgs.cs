/*
 * Navigation arguments holding the MovimientosAplazados item list, which can only be set inside
 * the assembly.
 */
using TorteZa.Core.Managers;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class AgruparMovimientosAplazablesResumenViewModelArgs : BaseViewModelArgs
    {
        public List<AgruparMovimientoItemViewModel> MovimientosAplazados { get; internal set; }
    }
}
