/*
 * Base for home-screen module tiles. It holds the shared busy and error state as bindable
 * properties that raise change notifications through SetProperty. It resolves a navigation service
 * when constructed, and answers user-type questions by reading App.Usuario each time they are
 * asked.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Common;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels
{
    public class ModuloHomeBaseViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// Left out of JSON serialization, so serializing a module does not include the service.
        /// </summary>
        [JsonIgnore]
        protected readonly IMvxNavigationServiceCustom _navigationService;

        private bool _isBusyModulo;
        public bool IsBusyModulo
        {
            get { return _isBusyModulo; }
            set { SetProperty(ref _isBusyModulo, value); }
        }

        private string _isBusyModuloTexto = string.Empty;
        public string IsBusyModuloTexto
        {
            get { return _isBusyModuloTexto; }
            set { SetProperty(ref _isBusyModuloTexto, value); }
        }

        private bool _errorCargaModulo;
        public bool ErrorCargaModulo
        {
            get { return _errorCargaModulo; }
            set { SetProperty(ref _errorCargaModulo, value); }
        }

        private string _errorCargaModuloTexto = string.Empty;
        public string ErrorCargaModuloTexto
        {
            get { return _errorCargaModuloTexto; }
            set { SetProperty(ref _errorCargaModuloTexto, value); }
        }

        /// <summary>
        /// Resolves from the MvvmCross IoC container, so IMvxNavigationServiceCustom must be
        /// registered before any module is created.
        /// </summary>
        public ModuloHomeBaseViewModel()
        {
            _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
        }

        /// <summary>
        /// Computed on each read and never raises change notifications; these three properties
        /// require App.Usuario to be set.
        /// </summary>
        public bool EsUsuarioParticular => App.Usuario.EsUsuarioParticularConPermisosOperacion();

        /// <summary>
        /// True only for a card-based login, compared against TipoDeLogin.Tarjeta.
        /// </summary>
        public bool EsUsuarioTarjeta => App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.Tarjeta;

        public bool EsUsuarioNegocios => App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.Negocio;
    }   
}
