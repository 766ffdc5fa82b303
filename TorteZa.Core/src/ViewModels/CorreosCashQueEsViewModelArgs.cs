/*
 * Takes no parameters beyond those of the base argument class.
 */
namespace TorteZa.Core.ViewModels
{
    public  class CorreosCashQueEsViewModelArgs : BaseViewModelArgs
    {
        public CorreosCashQueEsViewModelArgs(): base()
        {
        }
    }
}
