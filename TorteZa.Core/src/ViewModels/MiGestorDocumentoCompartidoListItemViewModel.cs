/*
 * Represents one shared document in a list: its id, date, name, extension, size text and subject,
 * and whether its item menu is open. The show-menu, download and delete commands are assigned by
 * the owner and take this item as their parameter, so one handler serves every row.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class MiGestorDocumentoCompartidoListItemViewModel : ParcialBaseViewModel
    {
        private Guid _id;
        public Guid Id
        {
            get { return _id; }
            set { SetProperty(ref _id, value); }
        }

        private DateTime _fecha;
        public DateTime Fecha
        {
            get { return _fecha; }
            set 
            { 
                SetProperty(ref _fecha, value);
                // FechaStr depends on Fecha, so its binding is refreshed with each date change.
                RaisePropertyChanged(nameof(FechaStr));
            }
        }
        /// <summary>
        /// Day, abbreviated month name in the current culture, and year, upper-cased with the
        /// invariant culture so the month abbreviation shows in capitals.
        /// </summary>
        public string FechaStr => Fecha.ToString("dd MMM yyyy").ToUpperInvariant();

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set
            {
                SetProperty(ref _nombre, value);
                // Raises a change notice for Extension as well, so bindings read it again when the
                // name changes. The stored extension itself changes only through its own setter.
                RaisePropertyChanged(nameof(Extension));
            }
        }

        private string _extension = string.Empty;
        public string Extension
        {
            get { return _extension; }
            set { SetProperty(ref _extension, value); }
        }

        /// <summary>
        /// Size is kept as display text, not as a number.
        /// </summary>
        private string _size;
        public string Size
        {
            get { return _size; }
            set { SetProperty(ref _size, value); }
        }

        private string _asunto;
        public string Asunto
        {
            get { return _asunto; }
            set { SetProperty(ref _asunto, value); }
        }

        private bool _menuVisible;
        public bool MenuVisible
        {
            get { return _menuVisible; }
            set { SetProperty(ref _menuVisible, value); }
        }

        private IMvxAsyncCommand<MiGestorDocumentoCompartidoListItemViewModel> _mostrarMenuCommand;
        public IMvxAsyncCommand<MiGestorDocumentoCompartidoListItemViewModel> MostrarMenuCommand
        {
            get { return _mostrarMenuCommand; }
            set { SetProperty(ref _mostrarMenuCommand, value); }
        }

        private IMvxCommand<MiGestorDocumentoCompartidoListItemViewModel> _descagarCommand;
        public IMvxCommand<MiGestorDocumentoCompartidoListItemViewModel> DescargarCommand
        {
            get { return _descagarCommand; }
            set { SetProperty(ref _descagarCommand, value); }
        }

        private IMvxCommand<MiGestorDocumentoCompartidoListItemViewModel> _eliminarDocumentoCommand;
        public IMvxCommand<MiGestorDocumentoCompartidoListItemViewModel> EliminarDocumentoCommand
        {
            get { return _eliminarDocumentoCommand; }
            set { SetProperty(ref _eliminarDocumentoCommand, value); }
        }
    }
}
