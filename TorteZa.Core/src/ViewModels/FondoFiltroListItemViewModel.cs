namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Selectable fund row used both for the search list and for the current selection; every
    /// change raises a property notification.
    /// </summary>
    public class FondoFiltroListItemViewModel : ParcialBaseViewModel
    {
        private string nombre;
        private string codigoISIN;

        private bool seleccionado;

        public string Nombre { get { return nombre; } set { SetProperty(ref nombre, value); } }

        public string CodigoISIN { get { return codigoISIN; } set { SetProperty(ref codigoISIN, value); } }

        public bool Seleccionado { get { return seleccionado; } set { SetProperty(ref seleccionado, value); } }
    }
}
