/*
 * Holds the bindable state of one saved card entry in a card list: identity, holder name, alias,
 * card number, last-change time, and menu and selection flags. Every setter goes through
 * SetProperty, so bound views are notified only when a value actually changes. The item does not
 * create its commands. They are assigned from outside and typed to receive an
 * AgendaTarjetasItemViewModel, so one owner can hand the same command to every item and learn from
 * the parameter which item raised it.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class AgendaTarjetasItemViewModel : ParcialBaseViewModel
    {
        #region Privates
        private int _id;
        private string _nombre;
        private string _alias;
        private string _numeroTarjeta;
        private DateTime? _fechaUltimaModificacion;
        /// <summary>
        /// The command fields stay null until a caller assigns them, and the getters then return
        /// null to any binding.
        /// </summary>
        private IMvxAsyncCommand<AgendaTarjetasItemViewModel>? _verDetalleCommand;
        private IMvxAsyncCommand<AgendaTarjetasItemViewModel>? _editarTarjetaCommand;
        private IMvxAsyncCommand<AgendaTarjetasItemViewModel>? _eliminarTarjetaCommand;
        private IMvxAsyncCommand<AgendaTarjetasItemViewModel>? _mostrarMenuCommand;
        private bool _menuVisible;
        private bool _seleccionada;
        private IMvxAsyncCommand<AgendaTarjetasItemViewModel>? _seleccionarTarjetaCommand;
        #endregion


        public int Id
        {
            get => _id;
            set => SetProperty(ref _id, value);
        }
        public string Nombre
        {
            get => _nombre;
            set => SetProperty(ref _nombre, value);
        }
        public string Alias
        {
            get => _alias;
            set => SetProperty(ref _alias, value);
        }
        public string NumeroTarjeta
        {
            get => _numeroTarjeta;
            set => SetProperty(ref _numeroTarjeta, value);
        }
        /// <summary>
        /// Nullable, so an entry can exist without a modification time.
        /// </summary>
        public DateTime? FechaUltimaModificacion
        {
            get => _fechaUltimaModificacion;
            set => SetProperty(ref _fechaUltimaModificacion, value);
        }
        public IMvxAsyncCommand<AgendaTarjetasItemViewModel>? VerDetalleCommand
        {
            get => _verDetalleCommand;
            set => SetProperty(ref _verDetalleCommand, value);
        }
        public IMvxAsyncCommand<AgendaTarjetasItemViewModel>? EditarTarjetaCommand
        {
            get => _editarTarjetaCommand;
            set => SetProperty(ref _editarTarjetaCommand, value);
        }
        public IMvxAsyncCommand<AgendaTarjetasItemViewModel>? EliminarTarjetaCommand
        {
            get => _eliminarTarjetaCommand;
            set => SetProperty(ref _eliminarTarjetaCommand, value);
        }
        public IMvxAsyncCommand<AgendaTarjetasItemViewModel>? MostrarMenuCommand
        {
            get => _mostrarMenuCommand;
            set => SetProperty(ref _mostrarMenuCommand, value);
        }
        public bool MenuVisible
        {
            get => _menuVisible;
            set => SetProperty(ref _menuVisible, value);
        }
        public bool Seleccionada
        {
            get => _seleccionada;
            set => SetProperty(ref _seleccionada, value);
        }
        public IMvxAsyncCommand<AgendaTarjetasItemViewModel>? SeleccionarTarjetaCommand
        {
            get => _seleccionarTarjetaCommand;
            set => SetProperty(ref _seleccionarTarjetaCommand, value);
        }
        /// <summary>
        /// These three texts are auto-properties without change notification, so a change made
        /// after a view has bound to them is not pushed to that view. Only code in the same
        /// assembly can set them.
        /// </summary>
        public string VerDetalle { get; internal set; }
        public string Eliminar { get; internal set; }
        public string Editar { get; internal set; }
    }
}
