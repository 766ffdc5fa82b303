/*
 * Carries the meta and operation id into the deletion summary view model.
 */
namespace TorteZa.Core.ViewModels
{
    public class EliminarMetaResumenViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public string IdOperacion { get; set; }
    }
}
