/*
 * Bindable name and phone number for one list entry, each setter raising change notification
 * through SetProperty.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class UrgenciasMedicasTelefonoListItemViewModel : ParcialBaseViewModel
    {
        private string _nombre;

        public string Nombre
        {
            set { SetProperty(ref _nombre, value); }
            get { return _nombre; }
        }

        private string _telefono;

        public string Telefono
        {
            set { SetProperty(ref _telefono, value); }
            get { return _telefono; }
        }
    }
}
