using TorteZa.Core.Services.Contacto;

namespace TorteZa.Core.ViewModels.Bizum.Parcial
{
    /// <summary>
    /// One contact of the Bizum address book lists that the user can mark: its name and phone,
    /// whether it is marked and whether it came from the bank's frequent contacts.
    /// </summary>
    public class BizumContactoSeleccionableItemViewModel : ParcialBaseViewModel
    {
        private string _nombre;
        private string _telefono;
        private bool _seleccionado;
        private bool _frecuente;

        public BizumContactoSeleccionableItemViewModel(ContactoItemViewModel contacto, bool seleccionado)
        {
            _nombre = contacto?.Nombre;
            _telefono = contacto?.Telefono;
            _seleccionado = seleccionado;
        }

        public string Nombre
        {
            get { return _nombre; }
            set { SetProperty(ref _nombre, value); }
        }

        public string Telefono
        {
            get { return _telefono; }
            set { SetProperty(ref _telefono, value); }
        }

        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { SetProperty(ref _seleccionado, value); }
        }

        public bool Frecuente
        {
            get { return _frecuente; }
            set { SetProperty(ref _frecuente, value); }
        }
    }
}
