/*
 * Takes no parameters beyond those of the base argument class.
 */
namespace TorteZa.Core.ViewModels
{
    public  class CorreosCashWelcomeViewModelArgs : BaseViewModelArgs
    {
        public CorreosCashWelcomeViewModelArgs() : base()
        {
        }
    }
}
