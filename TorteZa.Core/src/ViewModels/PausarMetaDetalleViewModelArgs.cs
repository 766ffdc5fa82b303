/*
 * Navigation arguments carrying a single goal item in Meta.
 */
namespace TorteZa.Core.ViewModels
{
    public class PausarMetaDetalleViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
    }
}
