/*
 * Builds the home summary screen: a greeting, account and card sections, and a mailbox section
 * that shows the unread count. Initialize loads the user profile and the mailbox counters at the
 * same time, then sets the greeting from the local hour, and then creates the account and card
 * sections. The mailbox count is read again from the mailbox manager's TotalInbox whenever the
 * view appears, and whenever an UnReadInboxMessage is published after loading. Each navigation
 * command except help records an audit event and then navigates, and any exception goes to
 * HandleTalvotixError.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Messages;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BeltelinHomeResumenViewModel : BaseViewModel
    {
        private readonly IUserManager _userManager;
        /// <summary>
        /// TotalInbox and the ContadoresInicializados flag live here, and LoadBuzon, ViewAppeared
        /// and the message handler all read them.
        /// </summary>
        private readonly IBuzonManager _buzonManager;

        /// <summary>
        /// Holds the token returned by Subscribe in Initialize. MvxMessenger keeps subscriptions
        /// weakly by default, so this reference must stay alive for RefrescoContadorBuzonRequested
        /// to keep getting messages.
        /// </summary>
        private MvxSubscriptionToken _tokenRefrescoBuzon;

        public BeltelinHomeResumenViewModel()
        {
            _userManager = Mvx.IoCProvider.Resolve<IUserManager>();
            _buzonManager = Mvx.IoCProvider.Resolve<IBuzonManager>();
        }

        /// <summary>
        /// IsBusy stays true until the profile, the mailbox counter and the sections are loaded;
        /// any failure is handed to HandleTalvotixError and the finally block still clears IsBusy.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                await LoadModulosConCargaCompleta();

                LoadModulosCargaParcial();

                // The subscription happens only after both load steps succeed, so SeccionBuzon is
                // already set when the handler runs. If loading throws, this line is skipped and
                // only ViewAppeared refreshes the count.
                _tokenRefrescoBuzon = _messenger.Subscribe<UnReadInboxMessage>(RefrescoContadorBuzonRequested);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }            
        }

        public override void ViewAppeared()
        {
            base.ViewAppeared();

            // SeccionBuzon stays null until LoadBuzon assigns it, so if the view appears before
            // that, the refresh is skipped instead of throwing.
            if (SeccionBuzon != null)
            {
                SeccionBuzon.MensajesSinLeer = _buzonManager.TotalInbox;
            }
        }

        #region Gestion de carga

        /// <summary>
        /// Starts the profile load and the mailbox load together and waits for both. If either
        /// throws, Task.WhenAll rethrows, the greeting step is skipped and Saludo stays empty. The
        /// greeting runs last so that it comes after the profile step.
        /// </summary>
        private async Task LoadModulosConCargaCompleta()
        {
            Task inicializacionPerfil = InicializacionPerfilUsuario();
            Task buzonTask = LoadBuzon();

            await Task.WhenAll(inicializacionPerfil, buzonTask);

            InicializacionSaludo();
        }


        private void LoadModulosCargaParcial()
        {
            LoadProductos();            
        }


        /// <summary>
        /// Picks the greeting from the device's local hour: 7 to 11 gives BuenosDias, 12 to 19
        /// gives BuenasTardes, and 20 to 6 gives BuenasNoches. For example, at 06:45 the hour is 6,
        /// which fails both ranges and falls to BuenasNoches. With no user, Saludo keeps its
        /// previous value.
        /// </summary>
        private void InicializacionSaludo()
        {
            if (App.Usuario != null)
            {
                string saludo;

                if (DateTime.Now.Hour >= 7 && DateTime.Now.Hour < 12)
                {
                    saludo = GetLocalizedText("BuenosDias");
                }
                else if (DateTime.Now.Hour >= 12 && DateTime.Now.Hour < 20)
                {
                    saludo = GetLocalizedText("BuenasTardes");
                }
                else
                {
                    saludo = GetLocalizedText("BuenasNoches");
                }

                Saludo = $"{saludo}, {App.Usuario.Nombre}";
            }
        }

        /// <summary>
        /// Fetches the profile only when App.Usuario has none yet, so an already loaded profile is
        /// reused. It reads App.Usuario.Perfil directly, so App.Usuario must be set before this
        /// runs.
        /// </summary>
        private async Task InicializacionPerfilUsuario()
        {
            if (App.Usuario.Perfil == null)
            {
                var perfilManager = Mvx.IoCProvider.Resolve<IPerfilUsuarioManager>();
                await perfilManager.ObtenerPerfil();
            }           
        }

        /// <summary>
        /// Builds new account and card sections marked as not busy and publishes them through the
        /// setters. The setters raise CanExecuteChanged again, so VerCuentasCommand and
        /// VerTarjetasCommand become executable once their sections are non-null.
        /// </summary>
        private void LoadProductos()
        {
            var seccionCuenta = new ModuloHomeBaseViewModel();
            var seccionTarjeta = new ModuloHomeBaseViewModel();            

            // Se pone a false porque ya termina la carga de informacion.
            seccionCuenta.IsBusyModulo = false;
            seccionCuenta.IsBusyModuloTexto = string.Empty;
            VerCuentasCommand.RaiseCanExecuteChanged();

            // Se pone a false porque ya termina la carga de informacion.
            seccionTarjeta.IsBusyModulo = false;
            seccionTarjeta.IsBusyModuloTexto = string.Empty;
            VerTarjetasCommand.RaiseCanExecuteChanged();

            SeccionCuenta = seccionCuenta;
            SeccionTarjeta = seccionTarjeta;
        }

        /// <summary>
        /// First publishes a busy mailbox section with loading text, so the view has something to
        /// show. It then loads the counters through the manager only while ContadoresInicializados
        /// is false; later calls that find the flag set reuse TotalInbox. The flag is set only
        /// after LoadBuzonIntro completes, so a failure leaves it false and the section busy, and
        /// the next load tries again.
        /// </summary>
        private async Task LoadBuzon()
        {
            var seccionBuzon = new ModuloHomeBuzonViewModel
            {
                IsBusyModulo = true,
                IsBusyModuloTexto = GetLocalizedText("CargandoParcialBuzon")
            };

            SeccionBuzon = seccionBuzon;

            if (!_buzonManager.ContadoresInicializados)
            {
                await _buzonManager.LoadBuzonIntro();

                _buzonManager.ContadoresInicializados = true;
            }

            SeccionBuzon.MensajesSinLeer = _buzonManager.TotalInbox;
            SeccionBuzon.IsBusyModulo = false;
            SeccionBuzon.IsBusyModuloTexto = string.Empty;
        }

        /// <summary>
        /// The message content is not read; the count always comes from the manager's TotalInbox.
        /// </summary>
        private void RefrescoContadorBuzonRequested(UnReadInboxMessage message)
        {
            SeccionBuzon.MensajesSinLeer = _buzonManager.TotalInbox;

        }

        #endregion

        #region Saludo

        /// <summary>
        /// Starts empty, so the bound view shows no greeting until InicializacionSaludo sets one.
        /// </summary>
        private string _saludo = string.Empty;
        public string Saludo
        {
            get { return _saludo; }
            set { SetProperty(ref _saludo, value); }
        }

        #endregion

        #region Seccion Cuenta

        private ModuloHomeBaseViewModel _seccionCuenta;
        public ModuloHomeBaseViewModel SeccionCuenta
        {
            get { return _seccionCuenta; }
            // Raising CanExecuteChanged after the assignment lets CanExecuteVerCuentasCommand see
            // the new section. The getter builds the command first if it does not exist yet.
            set
            {
                SetProperty(ref _seccionCuenta, value);
                VerCuentasCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _verCuentasCommand;
        public IMvxAsyncCommand VerCuentasCommand => _verCuentasCommand ?? (_verCuentasCommand = new MvxAsyncCommand(async () => await ExecuteVerCuentasCommand(), CanExecuteVerCuentasCommand));
        /// <summary>
        /// Waits for the accounts audit event before navigating, so navigation starts only after
        /// it. Failures go to HandleTalvotixError without the extra argument that Initialize
        /// passes.
        /// </summary>
        private async Task ExecuteVerCuentasCommand()
        {
            try
            {
                await Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.IFACILConsultaCuentasCorrientes).LogExceptions();

                await _navigationService.Navigate<BeltelinCuentasViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Blocks navigation while the section is missing or still marked busy.
        /// </summary>
        private bool CanExecuteVerCuentasCommand()
        {
            return SeccionCuenta != null && !SeccionCuenta.IsBusyModulo;
        }

        #endregion

        #region Seccion Tarjeta

        private ModuloHomeBaseViewModel _seccionTarjeta;
        public ModuloHomeBaseViewModel SeccionTarjeta
        {
            get { return _seccionTarjeta; }
            set
            {
                SetProperty(ref _seccionTarjeta, value);
                VerTarjetasCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _verTarjetasCommand;
        public IMvxAsyncCommand VerTarjetasCommand => _verTarjetasCommand ?? (_verTarjetasCommand = new MvxAsyncCommand(async () => await ExecuteVerTarjetasCommand(), CanExecuteVerTarjetasCommand));
        /// <summary>
        /// Same flow as the accounts command, using the credit-card audit event and the cards view.
        /// </summary>
        private async Task ExecuteVerTarjetasCommand()
        {
            try
            {
                await Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.IFACILConsultaTarjetasCredito).LogExceptions();

                await _navigationService.Navigate<BeltelinTarjetasViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVerTarjetasCommand()
        {
            return SeccionTarjeta != null && !SeccionTarjeta.IsBusyModulo;
        }

        #endregion

        #region Seccion Buzon

        private ModuloHomeBuzonViewModel _seccionBuzon;
        public ModuloHomeBuzonViewModel SeccionBuzon
        {
            get { return _seccionBuzon; }
            set
            {
                SetProperty(ref _seccionBuzon, value);
            }
        }

        private IMvxAsyncCommand _verCorrespondenciaCommand;
        /// <summary>
        /// This command has no CanExecute, so it can run even while SeccionBuzon is null or still
        /// busy.
        /// </summary>
        public IMvxAsyncCommand VerCorrespondenciaCommand => _verCorrespondenciaCommand ?? (_verCorrespondenciaCommand = new MvxAsyncCommand(async () => await ExecuteVerCorrespondenciaCommand()));

        private async Task ExecuteVerCorrespondenciaCommand()
        {
            try
            {
                await Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.IFACILVerCorrespondencia).LogExceptions();

                await _navigationService.Navigate<BeltelinBuzonCorrespondenciaViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        #endregion


        #region Nuestras actividades

        private IMvxAsyncCommand _verNuestrasActividadesCommand;
        public IMvxAsyncCommand VerNuestrasActividadesCommand => _verNuestrasActividadesCommand ?? (_verNuestrasActividadesCommand = new MvxAsyncCommand(async () => await ExecuteVerNuestrasActividadesCommand()));

        /// <summary>
        /// Records the activities audit event, then opens the in-app browser with a localized title
        /// and a fixed address passed as BeltelinWebBrowserViewModelArgs.
        /// </summary>
        private async Task ExecuteVerNuestrasActividadesCommand()
        {
            try
            {
                await Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.IFACILHRNuestrasActividades).LogExceptions();

                await _navigationService.Navigate<BeltelinWebBrowserViewModel, BeltelinWebBrowserViewModelArgs>(
                    new BeltelinWebBrowserViewModelArgs
                    {
                        Title = GetLocalizedText("Nuestrasactividades"),
                        Url = "https://www.foundation.example/actividades/"
                    });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        #endregion


        #region Ayuda

        private IMvxAsyncCommand _verAyudaCommand;
        public IMvxAsyncCommand VerAyudaCommand => _verAyudaCommand ?? (_verAyudaCommand = new MvxAsyncCommand(async () => await ExecuteVerAyudaCommand()));

        /// <summary>
        /// The only command in this class that records no audit event before navigating.
        /// </summary>
        private async Task ExecuteVerAyudaCommand()
        {
            try
            {
                await _navigationService.Navigate<BeltelinAyudaViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        #endregion
    }

}
