/*
 * Holds one selectable periodicity option: a name plus a Seleccionada flag, both stored through
 * SetProperty.
 */
namespace TorteZa.Core.ViewModels
{
    public class PeriodicidadItemViewModel : ParcialBaseViewModel
    {
        public PeriodicidadItemViewModel()
        {
        }

        private string nombre;
        public string Nombre
        {
            get { return nombre; }
            set { SetProperty(ref nombre, value); }
        }

        private bool seleccionada;
        public bool Seleccionada
        {
            get { return seleccionada; }
            set { SetProperty(ref seleccionada, value); }
        }
    }
}
