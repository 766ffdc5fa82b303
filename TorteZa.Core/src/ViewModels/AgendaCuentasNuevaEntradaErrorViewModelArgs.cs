/*
 * Tells the error page whether the failed entry was a trusted account.
 */
namespace TorteZa.Core.ViewModels
{
    public class AgendaCuentasNuevaEntradaErrorViewModelArgs : BaseViewModelArgs
    {
        public bool EsCuentaConfianza { get; set; }
    }
}
