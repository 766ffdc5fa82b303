/*
 * Navigation arguments: a list of pending movements plus two flags, all settable only inside this
 * assembly.
 */
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels;

public class BizumOperacionesBizumPendientesViewModelArgs : BaseViewModelArgs
{

    public List<BizumMovimientoViewModel> AutorizacionesPendientes { get; internal set; }
    public bool IsC2ER { get; internal set; }
    public bool ActualizarMovimientos { get; internal set; }
}
