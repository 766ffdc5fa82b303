/*
 * Navigation arguments for the pause-goal summary screen: the goal item and the operation id.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.ViewModels;

public class PausarMetaResumenViewModelArgs : BaseViewModelArgs
{
    public MetaItemViewModel Meta { get; set; }
    public string IdOperacion { get; set; }
    public PausarMetaResumenViewModelArgs()
    {
        
    }
}
