/*
 * Navigation arguments carrying the chosen account to the profile confirmation screen.
 */
namespace TorteZa.Core.ViewModels;

public class BizumGestionarPerfilConfirmacionViewModelArgs : BaseViewModelArgs
{
    public CuentaBizumItemViewModel CuentaOrigen { get; set; }

    public BizumGestionarPerfilConfirmacionViewModelArgs()
    {
    }
}
