/*
 * Navigation arguments with no members beyond those of BaseViewModelArgs.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    public class GestionDispositivosAgregarConfirmarAntiguoViewModelArgs : BaseViewModelArgs
    {
    }
}
