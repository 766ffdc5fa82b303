/*
 * Has no members of its own, and the signature screen opens the error screen without passing an
 * instance of it.
 */
namespace TorteZa.Core.ViewModels
{
    public class GestionAnulacionImpuestosErrorViewModelArgs : BaseViewModelArgs
    {

    }
}
