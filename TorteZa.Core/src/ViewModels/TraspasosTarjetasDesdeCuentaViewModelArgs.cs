/*
 * Navigation arguments holding a selected card number, a card agenda entry and a selected account.
 */
#nullable disable
using TorteZa.Core.Services;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

public class TraspasosTarjetasDesdeCuentaViewModelArgs : BaseViewModelArgs
{
    public string NumeroTarjetaSeleccionada { get; set; }

    public AgendaTarjetasItemViewModel AgendaTarjeta { get; set; }

    public CuentaItemViewModel cuentaSeleccionada { get; set; }
}
