/*
 * Argument type for the Bizum configuration screen, adding nothing to its base.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels;

public class BizumConfiguracionViewModelArgs : BaseViewModelArgs
{
    public BizumConfiguracionViewModelArgs()
    {
    }
}
