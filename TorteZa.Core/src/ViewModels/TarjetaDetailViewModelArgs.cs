/*
 * Carries a selected card number; only code in this assembly can set it.
 */
namespace TorteZa.Core.ViewModels
{
    public class TarjetaDetailViewModelArgs
    {
        public string NumeroTarjetaSeleccionada { get; internal set; }
    }
}
