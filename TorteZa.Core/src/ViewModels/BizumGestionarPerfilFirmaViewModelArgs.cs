/*
 * Navigation arguments carrying the chosen account to the profile signing step.
 */
namespace TorteZa.Core.ViewModels;

public class BizumGestionarPerfilFirmaViewModelArgs : BaseViewModelArgs
{
    public CuentaBizumItemViewModel CuentaOrigen { get; set; }
    
    public BizumGestionarPerfilFirmaViewModelArgs()
    {
    }
}
