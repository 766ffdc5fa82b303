/*
 * Holds the bindable fields of one conversation row in a list: an id, a title, a sender, a time
 * text, details and an unread count, and each raises change notices through SetProperty. The
 * select command is not built here but assigned by the owner, and it takes this item as its
 * parameter, so one shared command can tell which row was tapped.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class MiGestorConversacionListItemViewModel : ParcialBaseViewModel
    {
        private Guid _id;
        public Guid Id
        {
            get { return _id; }
            set { SetProperty(ref _id, value); }
        }

        private string _titulo;
        public string Titulo
        {
            get { return _titulo; }
            set { SetProperty(ref _titulo, value); }
        }

        private string _emisor;
        public string Emisor
        {
            get { return _emisor; }
            set { SetProperty(ref _emisor, value); }
        }

        private string _hora;
        public string Hora
        {
            get { return _hora; }
            set { SetProperty(ref _hora, value); }
        }

        private string _detalles;
        public string Detalles
        {
            get { return _detalles; }
            set { SetProperty(ref _detalles, value); }
        }

        private int _mensajesSinLeer;
        public int MensajesSinLeer
        {
            get { return _mensajesSinLeer; }
            set { SetProperty(ref _mensajesSinLeer, value); }
        }

        /// <summary>
        /// Assigned from outside, and stays null until the owning view model sets it.
        /// </summary>
        private IMvxAsyncCommand<MiGestorConversacionListItemViewModel> _seleccionarConversacionCommand;
        public IMvxAsyncCommand<MiGestorConversacionListItemViewModel> SeleccionarConversacionCommand
        {
            get { return _seleccionarConversacionCommand; }
            set { SetProperty(ref _seleccionarConversacionCommand, value); }
        }
    }
}
