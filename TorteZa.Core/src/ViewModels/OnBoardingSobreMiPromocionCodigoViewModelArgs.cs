/*
 * Declares an empty navigation-argument type for the promotion-code screen, carrying no data.
 */
namespace TorteZa.Core.ViewModels
{
    public class OnBoardingSobreMiPromocionCodigoViewModelArgs
    {
    }
}
