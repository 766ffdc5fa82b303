/*
 * Bindable row for the plan selector, holding a name, a plan code and a selection flag. Each
 * property notifies bound views through SetProperty when it changes.
 */
namespace TorteZa.Core.ViewModels
{
    public class PlanesFiltroListItemViewModel : ParcialBaseViewModel
    {
        private string nombre;
        private string codigoPlan;

        private bool seleccionado;

        public string Nombre { get { return nombre; } set { SetProperty(ref nombre, value); } }

        public string CodigoPlan { get { return codigoPlan; } set { SetProperty(ref codigoPlan, value); } }

        public bool Seleccionado { get { return seleccionado; } set { SetProperty(ref seleccionado, value); } }
    }
}
