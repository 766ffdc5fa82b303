/*
 * Namespace file holding the empty argument type for the individual multi-signature error screen.
 */
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaIndividualErrorViewModelArgs
    {
    }
}
