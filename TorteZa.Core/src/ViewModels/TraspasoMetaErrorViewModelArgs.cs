/*
 * An empty argument type, so the error screen receives only what BaseViewModelArgs supplies.
 */
namespace TorteZa.Core.ViewModels
{
    public class TraspasoMetaErrorViewModelArgs : BaseViewModelArgs
    {
    }
}
