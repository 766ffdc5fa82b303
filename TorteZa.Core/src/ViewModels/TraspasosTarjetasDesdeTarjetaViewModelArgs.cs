/*
 * Carries the arguments for the card transfer screen: a selected card number and a card taken from
 * the agenda.
 */
using TorteZa.Core.Converters;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;

namespace TorteZa.Core.ViewModels;

public class TraspasosTarjetasDesdeTarjetaViewModelArgs : BaseViewModelArgs
{
    public string NumeroTarjetaSeleccionada { get; set; }

    public AgendaTarjetasItemViewModel TarjetaAgenda { get; set; }
}
