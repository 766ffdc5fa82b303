/*
 * Navigation arguments with no data for the PIN entry step.
 */
namespace TorteZa.Core.ViewModels;

public class BizumGestionarClaveBizumViewModelArgs : BaseViewModelArgs
{
    public BizumGestionarClaveBizumViewModelArgs()
    {
    }
}
