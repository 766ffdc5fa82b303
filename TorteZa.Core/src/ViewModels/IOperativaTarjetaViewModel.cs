/*
 * Card operations contract that navigates to blocking a card or changing its limits.
 */
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    public interface IOperativaTarjetaViewModel
    {
        void NavigateToBloquearTarjeta();
        void NavigateToCambiarLimitesTarjeta();
    }
}
