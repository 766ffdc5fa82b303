/*
 * Navigation argument type that carries only what BaseViewModelArgs defines.
 */
namespace TorteZa.Core.ViewModels
{
    public class SimulacionDecesosWelcomeViewModelArgs : BaseViewModelArgs
    {

    }

   
}
