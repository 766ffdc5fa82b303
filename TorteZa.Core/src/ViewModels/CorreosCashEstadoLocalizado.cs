/*
 * Pairs an order state with its display name for a selectable state list; the command is set by
 * the owner and raises no change notification.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class CorreosCashEstadoLocalizado
    {
        IMvxCommand<SelectableItemViewModel<CorreosCashEstadoLocalizado>> _seleccionarEstadoCommand;

        public EstadoOrden Estado { get; set; }
        public string Nombre { get; set; }
        public IMvxCommand<SelectableItemViewModel<CorreosCashEstadoLocalizado>> SeleccionarEstadoCommand { get => _seleccionarEstadoCommand; set => _seleccionarEstadoCommand = value; }
    }
}
