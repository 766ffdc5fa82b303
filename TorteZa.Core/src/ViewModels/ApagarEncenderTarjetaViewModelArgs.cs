/*
 * Navigation arguments carrying a card number, settable only within its assembly.
 */
namespace TorteZa.Core.ViewModels
{
    public class ApagarEncenderTarjetaViewModelArgs : BaseViewModelArgs
    {
        public string NumeroTarjeta { get; internal set; }
    }
}
