using System.Windows.Input;

namespace TorteZa.Core.ViewModels.Bizum
{
    /// <summary>
    /// A recipient of a Bizum: the phone it goes to and the name shown for it.
    /// </summary>
    public class BizumDestinatarioViewModel : ParcialBaseViewModel
    {
        public BizumDestinatarioViewModel()
        {
        }

        public BizumDestinatarioViewModel(string telefono, string nombre)
        {
            Telefono = telefono;
            Nombre = nombre;
        }

        public string Telefono { get; set; }
        public string Nombre { get; set; }

        /// <summary>True when the recipient was picked from the phone's contacts.</summary>
        public bool ContactoDeAgenda { get; set; }

        /// <summary>Takes the recipient off the list.</summary>
        public ICommand EliminarCommand { get; set; }
    }
}
