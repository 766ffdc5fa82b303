/*
 * Navigation arguments with the message for the profile error screen.
 */
namespace TorteZa.Core.ViewModels;

public class BizumGestionarPerfilErrorViewModelArgs : BaseViewModelArgs
{
    public string MensajeError { get; set; }
    
    public BizumGestionarPerfilErrorViewModelArgs()
    {
    }
}
