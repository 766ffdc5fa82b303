/*
 * Empty argument type for the error step, with nothing added to BaseViewModelArgs.
 */
namespace TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModelo
{
    public class AltaTarjetaConModeloErrorViewModelArgs : BaseViewModelArgs
    {
    }
}
