/*
 * Bindable greeting, avatar bytes, user-type flag and tap command for the user info tile, all
 * filled in by the owning view-model.
 */
using TorteZa.Core.ViewModels.Common;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    public class ModuloHomeInfoUsuarioViewModel : ModuloHomeBaseViewModel
    {
        /// <summary>
        /// Hides the base's computed EsUsuarioParticular with a stored, notifying value. Code that
        /// uses this type reads this value, while code that goes through a ModuloHomeBaseViewModel
        /// reference still reads App.Usuario.
        /// </summary>
        private bool _esUsuarioParticular;
        public bool EsUsuarioParticular
        {
            get { return _esUsuarioParticular; }
            set { SetProperty(ref _esUsuarioParticular, value); }
        }

        private string _saludo = string.Empty;
        public string Saludo
        {
            get { return _saludo; }
            set { SetProperty(ref _saludo, value); }
        }

        private byte[] _avatar;

        public byte[] Avatar
        {
            get { return _avatar; }
            set { SetProperty(ref _avatar, value); }
        }

        private IMvxAsyncCommand _tarjetaSeleccionadaCommand;
        public IMvxAsyncCommand TarjetaSeleccionadaCommand
        {
            get { return _tarjetaSeleccionadaCommand; }
            set { SetProperty(ref _tarjetaSeleccionadaCommand, value); }
        }
    } 
    
}
