/*
 * Navigation arguments carrying a goal item, an operation id and an error flag.
 */
namespace TorteZa.Core.ViewModels;

public class PausarMetaConfirmacionViewModelArgs : BaseViewModelArgs
{
    public MetaItemViewModel Meta { get; set; }

    public string IdOperacion { get; set; }

    public bool HasError { get; set; }
}
