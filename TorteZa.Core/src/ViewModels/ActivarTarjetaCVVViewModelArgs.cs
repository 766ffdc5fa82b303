/*
 * Holds the card product handed to the CVV card activation screen.
 */
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    public class ActivarTarjetaCVVViewModelArgs : BaseViewModelArgs
    {
        public TarjetaManagerModel TarjetaProduct { get; set; }
    }
}
