/*
 * Builds and manages the side menu shown to a logged-in user: the user's name, avatar, last-access
 * text, current contract label and the list of menu entries. Initialize fills these from
 * App.Usuario and subscribes to messenger events. A photo change then refreshes the avatar, and a
 * recalculate-menu message rebuilds the entries and the contract label. GetMenuItems walks every
 * MenuItemEnum value, and GetMenuItem uses the user type and the operativasManager rules to decide
 * whether each entry appears and which view model it opens. Selecting an entry goes through
 * MenuItemSelectedExecute, which may dismiss the menu, confirm leaving a wizard, log into PFM,
 * reset to the root view and then navigate.
 */
using System.Globalization;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using Refit;
using TorteZa.Core.Helpers;
using TorteZa.Core.Managers;
using TorteZa.Core.Messages;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Oficinas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;

namespace TorteZa.Core.ViewModels
{
    public class MenuViewModel : BaseViewModel
    {
        readonly IUserManager _userManager;
        readonly IDeepLinkService _deepLinkService;
        private readonly IPFMManager _pfmManager;

        /// <summary>
        /// Holds the last-access timestamp formatted by GetUserData. It starts at the current time
        /// and is overwritten there, from App.Usuario when a user exists.
        /// </summary>
        private DateTime lastConnection = DateTime.Now;

        /// <summary>
        /// Kept so that Initialize can avoid subscribing twice and CloseSesionExecute can dispose
        /// the subscription on logout.
        /// </summary>
        private MvxSubscriptionToken _photoUserChangedToken;
        /// <summary>
        /// Token for the recalculate-menu subscription made in Initialize.
        /// </summary>
        private MvxSubscriptionToken _menuChangedToken;

        /// <summary>
        /// Dependencies are resolved from the MvvmCross IoC container during construction, so they
        /// must be registered before this view model is created.
        /// </summary>
        public MenuViewModel()
        {
            _userManager = Mvx.IoCProvider.Resolve<IUserManager>();
            _deepLinkService = Mvx.IoCProvider.Resolve<IDeepLinkService>();
            _pfmManager = Mvx.IoCProvider.Resolve<IPFMManager>();
        }

        public override void Prepare()
        {
            base.Prepare();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            // Order matters: user data comes first, then the subscriptions, then the menu items
            // and contract label. Any exception in this block is swallowed, so a failure leaves
            // the properties with whatever values were already set before it.
            try
            {
                GetUserData();

                // Subscribes only when no token is stored or the messenger reports no subscribers
                // for UserPhotoChangedMessage. This keeps a second handler from stacking up when
                // Initialize runs again.
                if (_photoUserChangedToken == null || !_messenger.HasSubscriptionsFor<UserPhotoChangedMessage>())
                {
                    _photoUserChangedToken = _messenger.Subscribe<UserPhotoChangedMessage>((message) =>
                    {
                        // Re-reads the photo bytes from App.Usuario instead of taking them from
                        // the message.
                        UserAvatar = App.Usuario?.FotoBytes;
                    });
                }

                // The entries and the contract label both depend on the current user and contract,
                // so this message rebuilds both.
                _menuChangedToken = _messenger.Subscribe<FireRecalculateMenuMessage>((message) =>
                {
                    GetMenuItems();
                    ObtenerContratoActual();
                });

                GetMenuItems();
                ObtenerContratoActual();
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Reloads only what is missing. User data is reloaded when the name is empty or the avatar
        /// is null, and menu items when the list is null or empty.
        /// </summary>
        public void CheckUserData()
        {
            if (string.IsNullOrEmpty(UserFullName) || UserAvatar == null)
            {
                GetUserData();
            }

            if (MenuItems == null || MenuItems.Count() == 0)
            {
                GetMenuItems();
            }
        }

        public void ObtenerContratoActual()
        {
            // True only for a Particular or Familias user who holds more than one contract. A
            // single contract, no contracts or any other user type hides the change-contract
            // option.
            CambiarContratoVisible = App.Usuario != null &&
            (App.Usuario.TipoUsuario == TipoDeLogin.Particular || App.Usuario.TipoUsuario == TipoDeLogin.Familias) &&
            App.Usuario.Contratos != null && App.Usuario.Contratos.Count() > 1;

            // When no contract's Valor matches ContratoEnCurso, ContratoActualStr keeps its
            // previous value. If several match, the last one wins, because the loop does not stop
            // early.
            if (App.Usuario != null && App.Usuario.Contratos != null)
            {
                foreach (var contrato in App.Usuario.Contratos)
                {
                    if (contrato.Valor == App.Usuario.ContratoEnCurso)
                    {
                        // The localized format is chosen by user type: Negocio and Familias have
                        // their own keys, and every other type uses the plain "Contrato" key. The
                        // contract's Codigo is inserted into whichever format is chosen.
                        if (App.Usuario.TipoUsuario == TipoDeLogin.Negocio)
                        {
                            ContratoActualStr = string.Format(GetLocalizedText("ContratoNegocios"), contrato.Codigo);
                        }
                        else if (App.Usuario.TipoUsuario == TipoDeLogin.Familias)
                        {
                            ContratoActualStr = string.Format(GetLocalizedText("ContratoFamilias"), contrato.Codigo);
                        }
                        else
                        {
                            ContratoActualStr = string.Format(GetLocalizedText("Contrato"), contrato.Codigo);
                        }
                    }
                }
            }
        }

        public void GetUserData()
        {
            // Upper-cased for display; the result is null when there is no user or no name.
            UserFullName = App.Usuario?.NombreCompleto?.ToUpper();
            UserAvatar = App.Usuario?.FotoBytes;

            var formatLastConnection = GetLocalizedText("UltimaConexion");

            // Falls back to the current time when there is no user, so the last-connection text
            // always has a date.
            lastConnection = DateTime.Now;
            if (App.Usuario != null)
            {
                lastConnection = App.Usuario.FechaUltimoAcceso;
            }

            // The date uses the "dd MMMM" pattern with the Spanish culture. The time uses the
            // invariant short pattern "HH:mm", so an access at 14:05 shows as "14:05".
            LastConnection = string.Format(formatLastConnection, lastConnection.ToString("dd MMMM", CultureConfiguration.EsES),
                    lastConnection.ToString("t", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Builds a new list in enum declaration order and drops any entry for which GetMenuItem
        /// returns null. The list is then assigned in one step, so the bound view sees a single
        /// change. For example, a Negocio user never gets MisFinanzas, Bizum or ContratarPrestamo.
        /// </summary>
        public void GetMenuItems()
        {
            var items = new List<MenuItemViewModel>();

            foreach (MenuItemEnum menuItemType in Enum.GetValues(typeof(MenuItemEnum)))
            {
                var menuItem = GetMenuItem(menuItemType);

                if (menuItem != null)
                {
                    items.Add(menuItem);
                }
            }

            MenuItems = items;
        }

        /// <summary>
        /// Returns null to hide an entry; otherwise it fills in the icon, the target view model
        /// type and the localized title. Every listed case checks App.Usuario for null, so with no
        /// user all of those entries are hidden. An enum value without a case is still returned,
        /// with an empty icon, a null view model and no title.
        /// </summary>
        private MenuItemViewModel GetMenuItem(MenuItemEnum menuItemType)
        {
            MenuItemViewModel item = new MenuItemViewModel(menuItemType);

            string iconName = "";
            string textString = "";
            Type viewModel = null;

            // ReglaPermitada supplies the per-operation permission checks used by several cases
            // below.
            IOperativasManager operativasManager = Mvx.IoCProvider.Resolve<IOperativasManager>();

            switch (menuItemType)
            {
                case MenuItemEnum.HazTusNumetos:
                    // Hidden for Online users, for family minors, or when the HazTusNumeros rule
                    // is denied.
                    if (App.Usuario == null || App.Usuario.TipoUsuario == TipoDeLogin.Online || App.Usuario.EsMenorFamilia ||
                        !operativasManager.ReglaPermitada(TipoOperativa.General_HazTusNumeros))
                    {
                        return null;
                    }

                    viewModel = typeof(SimularTusNumerosViewModel);
                    iconName = "icon_haz_tus_numeros";
                    textString = "HazTusNumeros";
                    break;
                case MenuItemEnum.MisFinanzas:
                    // The null-conditional test on Activado also guarantees that the whole Perfil
                    // chain is non-null for the direct dereferences in the next check.
                    if (App.Usuario == null ||
                        App.Usuario.Perfil?.Configuracion?.Pfm?.Finanzas?.Activado == null ||
                        App.Usuario.TipoUsuario == TipoDeLogin.Negocio ||
                        App.Usuario.TipoUsuario == TipoDeLogin.Online ||
                        !operativasManager.ReglaPermitada(TipoOperativa.General_MisFinanzas))
                    {
                        return null;
                    }

                    // Opens the welcome screen while finances are switched off or the conditions
                    // still need accepting; otherwise it opens the main finance screen.
                    if (!App.Usuario.Perfil.Configuracion.Pfm.Finanzas.Activado ||
                        App.Usuario.Perfil.Configuracion.Pfm.Finanzas.FinanzasNecesitaAceptarCondiciones())
                    {
                        viewModel = typeof(MisFinanzasBienvenidoViewModel);
                    }
                    else
                    {
                        viewModel = typeof(MisFinanzasViewModel);
                    }
                    iconName = "ic_mis_finanzas_menu";
                    textString = "MisFinanzas";
                    break;
                case MenuItemEnum.Bizum:
                    if (App.Usuario == null || App.Usuario.TipoUsuario == TipoDeLogin.Negocio ||
                        App.Usuario.TipoUsuario == TipoDeLogin.Online
                        || !operativasManager.ReglaPermitada(TipoOperativa.BizumHome))
                    {
                        return null;
                    }

                    viewModel = typeof(BizumHomeViewModel);
                    iconName = "laf_icon_bizum_gestionar_perfil";
                    textString = "Bizum";
                    break;
                case MenuItemEnum.MiGestor:

                    // The entry is hidden when the gestor count is zero, even for a particular
                    // user with operating permissions.
                    var numeroGestores = Mvx.IoCProvider.Resolve<IMiGestorManager>().NumeroGestores;
                    if (App.Usuario == null || !App.Usuario.EsUsuarioParticularConPermisosOperacion() || numeroGestores == 0 ||
                        !operativasManager.ReglaPermitada(TipoOperativa.Gestor_MiGestor))
                    {
                        return null;
                    }

                    viewModel = typeof(MiGestorConversacionesViewModel);
                    iconName = "ic_buzon_gestor";
                    textString = "MiGestor";
                    break;
                // No view model is set here; selecting this entry opens an external URL that
                // MenuItemSelectedExecute fetches.
                case MenuItemEnum.Accesibilidad:
                    if (App.Usuario == null || App.Usuario.TipoUsuario == TipoDeLogin.Online)
                    {
                        return null;
                    }

                    iconName = "ic_accesibilidad";
                    textString = "Accesibilidad";
                    break;
                case MenuItemEnum.TodasOperaciones:
                    if (App.Usuario == null || App.Usuario.TipoUsuario == TipoDeLogin.Online)
                    {
                        return null;
                    }

                    viewModel = typeof(OperativasViewModel);
                    iconName = "ic_todas_las_operaciones_menu";
                    textString = "TodasLasOperaciones";
                    break;
                case MenuItemEnum.ContratarPrestamo:
                    if (App.Usuario == null || App.Usuario.TipoUsuario == TipoDeLogin.Negocio ||
                        App.Usuario.TipoUsuario == TipoDeLogin.Online || !operativasManager.ReglaPermitada(TipoOperativa.ContratarProductos_SimularPrestamo))
                    {
                        return null;
                    }

                    viewModel = typeof(ContratarPrestamoViewModel);
                    iconName = "icon_loan_inverse";
                    textString = "ContratarPrestamo";
                    break;
                case MenuItemEnum.Contacto:
                    if (App.Usuario == null || App.Usuario.TipoUsuario == TipoDeLogin.Online)
                    {
                        return null;
                    }

                    viewModel = typeof(TelefonosViewModel);
                    iconName = "ic_contacto_menu";
                    textString = "Contacto";
                    break;
                case MenuItemEnum.OficinasCajeros:
                    if (App.Usuario == null || App.Usuario.TipoUsuario == TipoDeLogin.Online)
                    {
                        return null;
                    }

                    viewModel = typeof(OficinasViewModel);
                    iconName = "ic_oficinas_menu";
                    textString = "Oficinas";
                    break;
                case MenuItemEnum.HazteClienteOnlineIbd:
                    // Works the opposite way to the other cases: the entry is shown only to Online
                    // users whose profile has no IBD contract and whose rule allows it.
                    if (App.Usuario != null && App.Usuario.TipoUsuario == TipoDeLogin.Online && App.Usuario.Perfil != null
                        && !App.Usuario.Perfil.Configuracion.OnboardingIbd.TieneContratoIbd
                        && operativasManager.ReglaPermitada(TipoOperativa.General_HazteClienteIbd))
                    {
                        viewModel = typeof(AltaTalvotixDirectoWelcomeViewModel);
                        iconName = "ic_altaibd_menu";
                        textString = "HazteClienteIbd";
                    }
                    else
                    {
                        return null;
                    }
                    break;
            }

            item.Icon = iconName;
            item.ViewModelType = viewModel;

            // The title stays unset when no text key was chosen.
            if (!string.IsNullOrEmpty(textString))
            {
                item.Title = GetLocalizedText(textString);
            }

            return item;
        }

        private Enlace _WebTalvotixConsultas;
        public Enlace WebTalvotixConsultas
        {
            get { return _WebTalvotixConsultas; }
            set { SetProperty(ref _WebTalvotixConsultas, value); }
        }

        private List<MenuItemViewModel> _MenuItems;
        public List<MenuItemViewModel> MenuItems
        {
            get
            {
                return _MenuItems;
            }
            set
            {
                SetProperty(ref _MenuItems, value);
            }
        }

        private string _UserFullName;
        public string UserFullName
        {
            get { return _UserFullName; }
            set { SetProperty(ref _UserFullName, value); }
        }

        private byte[] _UserAvatar;
        public byte[] UserAvatar
        {
            get { return _UserAvatar; }
            set { SetProperty(ref _UserAvatar, value); }
        }

        private string _LastConnection;
        public string LastConnection
        {
            get { return _LastConnection; }
            set { SetProperty(ref _LastConnection, value); }
        }

        private IMvxAsyncCommand _VerRegistroActividadCommand;
        public IMvxAsyncCommand VerRegistroActividadCommand
        {
            // Created lazily on first read and cached, so every binding gets the same command
            // instance; its can-execute check always allows it.
            get => _VerRegistroActividadCommand ?? (_VerRegistroActividadCommand = new MvxAsyncCommand(async () => await ExecuteVerRegistroActividadCommand(), () => CanExecuteVerRegistroActividadCommand()));
        }

        private async Task ExecuteVerRegistroActividadCommand()
        {
            try
            {
                await _navigationService.Navigate<RegistroActividadViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVerRegistroActividadCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _MostrarMenuCommand;
        public IMvxAsyncCommand MostrarMenuCommand
        {
            get => _MostrarMenuCommand ?? (_MostrarMenuCommand = new MvxAsyncCommand(async () => await ExecuteMostrarMenuCommand(), () => CanExecuteMostrarMenuCommand()));
        }

        /// <summary>
        /// Toggles the options menu and then forces it hidden after three seconds. For example, a
        /// tap at 0 s shows the menu and it hides at 3 s. A second tap at 1 s hides it, and the
        /// first call still sets it to false at 3 s.
        /// </summary>
        private async Task ExecuteMostrarMenuCommand()
        {
            try
            {

                MostrarMenuVisible = !MostrarMenuVisible;

                await Task.Delay(3000);

                MostrarMenuVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteMostrarMenuCommand()
        {
            return true;
        }

        private MvxCommand _mostrarOcultarMenuOpcionesEdicionCommand;
        public MvxCommand MostrarOcultarMenuOpcionesEdicionCommand
        {
            get => _mostrarOcultarMenuOpcionesEdicionCommand ?? (_mostrarOcultarMenuOpcionesEdicionCommand = new MvxCommand(MostrarOcultarMenuOpcionesEdicionCommandExecute));
        }

        /// <summary>
        /// A plain toggle with no timer, unlike MostrarMenuCommand.
        /// </summary>
        private void MostrarOcultarMenuOpcionesEdicionCommandExecute()
        {
            MostrarMenuVisible = !MostrarMenuVisible;
        }

        private IMvxAsyncCommand _CambiarContratoCommand;
        public IMvxAsyncCommand CambiarContratoCommand
        {
            // Opens the contract picker; whether the option is offered depends on
            // CambiarContratoVisible.
            get => _CambiarContratoCommand ?? (_CambiarContratoCommand = new MvxAsyncCommand(async () => await ExecuteCambiarContratoCommand(), () => CanExecuteCambiarContratoCommand()));
        }

        private async Task ExecuteCambiarContratoCommand()
        {
            try
            {
                await _navigationService.Navigate<CambiarContratoViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteCambiarContratoCommand()
        {
            return true;
        }

        private bool _MostrarMenuVisible;
        public bool MostrarMenuVisible
        {
            get { return _MostrarMenuVisible; }
            set { SetProperty(ref _MostrarMenuVisible, value); }
        }

        private string _ContratoActualStr;
        public string ContratoActualStr
        {
            get { return _ContratoActualStr; }
            set { SetProperty(ref _ContratoActualStr, value); }
        }

        private bool _CambiarContratoVisible;
        public bool CambiarContratoVisible
        {
            get { return _CambiarContratoVisible; }
            set { SetProperty(ref _CambiarContratoVisible, value); }
        }

        /// <summary>
        /// Being expression-bodied, this creates a new command on every read. The async lambda is
        /// not awaited by MvxCommand, so MenuItemSelectedExecute catches its own errors.
        /// </summary>
        public IMvxCommand MenuItemSelectedCommand => new MvxCommand<MenuItemViewModel>(async (item) =>
        {
            await MenuItemSelectedExecute(item);
        });

        /// <summary>
        /// The steps run in this order: dismiss the menu if the target is already shown, confirm
        /// leaving a wizard, open the accessibility URL, make sure PFM is logged in for finance
        /// entries, reset to the root view, and navigate.
        /// </summary>
        private async Task MenuItemSelectedExecute(MenuItemViewModel item)
        {
            try
            {
                // Selecting the screen that is already showing just closes the menu.
                if (item.ViewModelType == App.CurrentViewModel)
                {
                    IsRequiredDismissMenu = true;
                    _messenger.Publish(new DismissMenuMessage(this));
                    return;
                }

                IsRequiredDismissMenu = false;

                var currentViewModel = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>()?.CurrentViewModel;
                // Leaving a wizard needs confirmation; if the user declines, this returns and the
                // wizard stays open.
                if (currentViewModel != null && currentViewModel is IBaseWizardViewModel)
                {
                    var confirmar = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("WizardCancelMessage"),
                        GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo"), false, false);

                    if (confirmar)
                    {
                        _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
                    }
                    else
                    {
                        return;
                    }
                }

                // Only Accesibilidad is handled here for a null target. Any other entry with a
                // null target goes on to the default navigation below.
                if (item.ViewModelType == null)
                {
                    if (item.Tipo == MenuItemEnum.Accesibilidad)
                    {
                        // The URL is fetched again on every selection and then opened as an
                        // external web page.
                        await ObtenerURLAccesibilidad();

                        Navigate(GetLocalizedText("Accesibilidad"), TipoAccion.ExternalWeb, AccesibilidadURL);

                        return;
                    }
                }

                if (item.ViewModelType == typeof(MisFinanzasViewModel) || item.ViewModelType == typeof(MisFinanzasBienvenidoViewModel))
                {
                    // If PFM login throws, PfmInfo is cleared and the exception is reported. The
                    // recheck below then decides whether navigation goes ahead.
                    if (!App.Usuario.PfmLogado)
                    {
                        try
                        {
                            await _pfmManager.LogInPfm();
                        }
                        catch (Exception ex)
                        {
                            App.Usuario.PfmInfo = null;
                            ex.ReportException();
                        }


                        // Checked again after the login attempt, so a login that finished without
                        // setting PfmLogado shows the service-unavailable alert instead of
                        // navigating.
                        if (!App.Usuario.PfmLogado)
                        {
                            await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorServicioNoDisponible"),
                                GetLocalizedSharedText("ErrorTitle"), null);

                            return;
                        }
                    }
                }

                // Resets to the root view before the new screen is opened. The 100 ms pause lets
                // that presentation change proceed before the next navigation starts.
                _navigationService.ChangePresentation(new RootViewPresentationHint(animated: true));

                await Task.Delay(100);

                // Every typed navigation below tags its origin as the side menu.
                var propiedades = new PropiedadesFlat { ProcessOrigin = "menu lateral" };

                // Entries whose screens take arguments get their specific argument type.
                // TodasOperaciones and any other type go through the untyped default branch.
                switch (item.Tipo)
                {
                    case MenuItemEnum.HazTusNumetos:
                        await _navigationService.Navigate<SimularTusNumerosViewModel, BaseViewModelArgs>(new BaseViewModelArgs { Flat = propiedades });
                        break;
                    case MenuItemEnum.MisFinanzas:
                        if (item.ViewModelType == typeof(MisFinanzasBienvenidoViewModel))
                        {
                            await _navigationService.Navigate<MisFinanzasBienvenidoViewModel, BaseViewModelArgs>(new BaseViewModelArgs { Flat = propiedades });
                        }
                        else
                        {
                            await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(new MisFinanzasViewModelArgs { Flat = propiedades });
                        }
                        break;
                    case MenuItemEnum.MiGestor:
                        await _navigationService.Navigate<MiGestorConversacionesViewModel, BaseViewModelArgs>(new BaseViewModelArgs { Flat = propiedades });
                        break;
                    case MenuItemEnum.ContratarPrestamo:
                        await _navigationService.Navigate<ContratarPrestamoViewModel, ContratarPrestamoViewModelArgs>(new ContratarPrestamoViewModelArgs { Flat = propiedades });
                        break;
                    case MenuItemEnum.Contacto:
                        await _navigationService.Navigate<TelefonosViewModel, BaseViewModelArgs>(new BaseViewModelArgs { Flat = propiedades });
                        break;
                    case MenuItemEnum.OficinasCajeros:
                        await _navigationService.Navigate<OficinasViewModel, BaseViewModelArgs>(new BaseViewModelArgs { Flat = propiedades });
                        break;
                    case MenuItemEnum.HazteClienteOnlineIbd:
                        await _navigationService.Navigate<AltaTalvotixDirectoWelcomeViewModel, BaseViewModelArgs>(new BaseViewModelArgs { Flat = propiedades });
                        break;
                    case MenuItemEnum.Bizum:
                        await _navigationService.Navigate<BizumHomeViewModel, BizumHomeViewModelArgs>(new BizumHomeViewModelArgs { Flat = propiedades });
                        break;
                    default:
                        await _navigationService.Navigate(item.ViewModelType);
                        break;
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private IMvxAsyncCommand _closeSesionCommand;
        public IMvxAsyncCommand CloseSesionCommand
        {
            get => _closeSesionCommand ?? (_closeSesionCommand = new MvxAsyncCommand(CloseSesionExecute));
        }

        /// <summary>
        /// Asks for confirmation, then tears the session down in order. Pending API calls are
        /// cancelled, the photo subscription is released, the user is logged out, the TalvoTixPay
        /// start flag is reset, analytics privacy is reset, and finally the app goes to the public
        /// home.
        /// </summary>
        private async Task CloseSesionExecute()
        {
            try
            {
                var result = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("ConfirmarSalir"),
                    GetLocalizedSharedText("TituloSalir"), GetLocalizedSharedText("Si"), GetLocalizedSharedText("No"), false, false);

                if (result)
                {
                    // Pending API calls are cancelled first, before the logout begins.
                    ApiSettings.CancelApiCalls();

                    if (_photoUserChangedToken != null)
                    {
                        _photoUserChangedToken.Dispose();
                    }

                    // LogOut is started without being awaited, so the remaining steps and the
                    // navigation to the public home run while it proceeds.
                    _userManager.LogOut(true).ConfigureAwait(false);

                    if (App.IsInitializeAppFromTalvoTixPay)
                    {
                        App.IsInitializeAppFromTalvoTixPay = false;
                    }

                    _adobeAnalyticsManager.SetPrivacyStatus(default);

                    await _navigationService.ChangePresentation(new LogOutPresenterHint<HomePublicV2ViewModel>(),
                        default(CancellationToken));
                }
                else
                {
                    // On iOS, declining the logout also dismisses the menu.
                    if (App.IsiOS())
                    {
                        _messenger.Publish(new DismissMenuMessage(this));
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Reads the "Accesibilidad.Declaracion.Url" resource from the configuration manager and
        /// stores its Recurso in AccesibilidadURL, which MenuItemSelectedExecute then opens.
        /// </summary>
        private async Task ObtenerURLAccesibilidad()
        {
            var configuracionService = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
            var url = await configuracionService.ObtenerRecurso("Accesibilidad.Declaracion.Url");
            AccesibilidadURL = url.Recurso;
        }

        private string _accesibilidadURL;
        public string AccesibilidadURL
        {
            get { return _accesibilidadURL; }
            set { SetProperty(ref _accesibilidadURL, value); }
        }
    }
}
