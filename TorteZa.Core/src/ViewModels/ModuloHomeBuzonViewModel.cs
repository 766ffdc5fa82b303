/*
 * Bindable state for the inbox tile: icon names, unread message count with its text and visibility
 * flags, pending signature count, and a tap command. Every property is a plain stored value that
 * notifies on change, and none is derived from another. The code that fills the tile must
 * therefore set the count, its text and the display flags together so they stay consistent.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.ViewModels.Common;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    public class ModuloHomeBuzonViewModel : ModuloHomeBaseViewModel
    {
        private string _nombreIcono = string.Empty;
        public string NombreIcono
        {
            get { return _nombreIcono; }
            set { SetProperty(ref _nombreIcono, value); }
        }

        private string _nombreIconoFirma = string.Empty;
        public string NombreIconoFirma
        {
            get { return _nombreIconoFirma; }
            set { SetProperty(ref _nombreIconoFirma, value); }
        }

        /// <summary>
        /// Unread count; changing it does not update TextoMensajesSinLeer or the visibility flags.
        /// </summary>
        private int _mensajesSinLeer;
        public int MensajesSinLeer
        {
            get { return _mensajesSinLeer; }
            set { SetProperty(ref _mensajesSinLeer, value); }
        }

        private string _textoMensajesSinLeer = string.Empty;
        public string TextoMensajesSinLeer
        {
            get { return _textoMensajesSinLeer; }
            set { SetProperty(ref _textoMensajesSinLeer, value); }
        }

        private bool mostrarTextoMensajesSinLeer;

        public bool MostrarTextoMensajesSinLeer
        {
            get { return mostrarTextoMensajesSinLeer; }
            set { SetProperty(ref mostrarTextoMensajesSinLeer, value); }
        }

        /// <summary>
        /// Pending signatures, shown with the NombreIconoFirma icon.
        /// </summary>
        private int _firmasPendientes;
        public int FirmasPendientes
        {
            get { return _firmasPendientes; }
            set { SetProperty(ref _firmasPendientes, value); }
        }

        private bool _mostrarContadorMensajes;
        public bool MostrarContadorMensajes
        {
            get { return _mostrarContadorMensajes; }
            set { SetProperty(ref _mostrarContadorMensajes, value); }
        }

        /// <summary>
        /// Assigned by the owning view-model, so the tile runs whatever action the owner supplies
        /// when it is tapped.
        /// </summary>
        private IMvxAsyncCommand _tarjetaSeleccionadaCommand;
        public IMvxAsyncCommand TarjetaSeleccionadaCommand
        {
            get { return _tarjetaSeleccionadaCommand; }
            set { SetProperty(ref _tarjetaSeleccionadaCommand, value); }
        }
    }
}
