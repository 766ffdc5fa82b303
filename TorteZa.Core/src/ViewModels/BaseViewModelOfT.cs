/*
 * Base view model that screens derive from: it wires shared services, app-wide messages,
 * navigation, error handling, session logout and analytics into one class. The constructor
 * resolves every service from the MvvmCross IoC container, subscribes to connectivity, backend and
 * inbox messages, and records the instance in the static Current property. Lifecycle overrides
 * record the visible screen in App.CurrentViewModel. They also set the Welremex position, reset
 * the inactivity timer and publish menu state. Navigate turns a type and a target string into an
 * embedded web, external web, page, phone or external-app action. HandleTalvotixError picks a
 * dialog, report, logout or wizard close from the exception's exact runtime type, and can then
 * close the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using TorteZa.Core.Managers;
using TorteZa.Core.Messages;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Base abstract ViewModel class with back button navigation
    /// </summary>
    public abstract class BaseViewModel<TParameter, TResult> : BaseLocatizationViewModel<TParameter, TResult>, IBaseViewModel
    {
        /// <summary>
        /// Url de contacto por defecto
        /// </summary>
        private const string UrlContactar = "https://www.bank.example/forms/informacion";

        /// <summary>
        /// Cancellation token for any long running task we may have in child viewmodel classes.
        /// </summary>
        protected CancellationToken _cancellationToken;

        /// <summary>
        /// Set to true in the constructor; nothing in this class reads or resets it.
        /// </summary>
        public bool ExecutingAction { get; set; }

        /// <summary>
        /// Web service implementation
        /// </summary>
        protected readonly IWebService _webService;

        /// <summary>
        /// Dialog service implementation
        /// </summary>
        protected readonly IDialogService _dialogService;

        /// <summary>
        /// Messenger service implementation
        /// </summary>
        protected readonly IMvxMessenger _messenger;

        /// <summary>
        /// Connectivity Service Implementation
        /// </summary>
        protected readonly IConnectivityService connectivityService;

        /// <summary>
        /// PFM Manager Implementation
        /// </summary>
        protected readonly IPFMManager _pfmManager;

        /// <summary>
        /// Logging service
        /// </summary>
        protected readonly ILogger<BaseViewModel> _log;
        /// <summary>
        /// Defines whether welremex position should be cleared when view appears
        /// </summary>
        public virtual bool WelremexClearPosition { get; set; } = true;
        /// <summary>
        /// Whether the screen's analytics data includes private user information
        /// </summary>
        public virtual bool IsUseOfPrivateInformationForAnalytics => false;
        /// <summary>
        /// Adobe Analytics
        /// </summary>
        protected readonly IAdobeAnalyticsManager _adobeAnalyticsManager;

        /// <summary>
        /// Welremex Service
        /// </summary>
        protected readonly IWelremexService _welremexService;

        /// <summary>
        /// Session Service
        /// </summary>
        protected readonly ISessionService _sessionService;

        /// <summary>
        /// Referencia estática al último viewmodel creado
        /// </summary>
        public static BaseViewModel<TParameter, TResult>? Current { get; internal set; }

        /// <summary>
        /// Message token subscription
        /// </summary>
        MvxSubscriptionToken _noConnectionToken;

        /// <summary>
        /// Message token subscription
        /// </summary>
        MvxSubscriptionToken _backendMessageToken;

        /// <summary>
        /// Message token subscription
        /// </summary>
        MvxSubscriptionToken _buzonSinLeerToken;

        private string _NoDataStr;
        public string NoDataStr { get => _NoDataStr; set => SetProperty(ref _NoDataStr, value); }

        /// <summary>
        /// Backing field for OperativasVisible; the setter can store a different value from the one
        /// it is given.
        /// </summary>
        private bool _OperativasVisible;
        /// <summary>
        /// The setter never stores true while there is no logged-in user or the user logged in as
        /// PulsarAyudaContactar. The flag also goes out as a message, so other components see the
        /// same stored value.
        /// </summary>
        public bool OperativasVisible
        {
            get => _OperativasVisible;
            set
            {
                // Covers both the anonymous case (App.Usuario null) and the restricted login type,
                // so a requested true becomes false in both.
                if (App.Usuario == null || App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.PulsarAyudaContactar)
                {
                    SetProperty(ref _OperativasVisible, false);
                }
                else
                {
                    SetProperty(ref _OperativasVisible, value);
                }

                // The message carries the property's stored value rather than the requested one.
                // For example, setting true with no user publishes false. MainViewModel instances
                // skip the publish.
                if (!(this is MainViewModel))
                {
                    var message = new MenuOperarOperativasVisibleMessage(this, OperativasVisible);
                    _messenger.Publish(message);
                }
            }
        }

        private bool _IsBusy;
        public bool IsBusy { get => _IsBusy; set => SetProperty(ref _IsBusy, value); }

        private bool _IsBusyDocumento;
        public bool IsBusyDocumento { get => _IsBusyDocumento; set => SetProperty(ref _IsBusyDocumento, value); }

        private bool _IsBusyVerificacionVop;
        public bool IsBusyVerificacionVop { get => _IsBusyVerificacionVop; set => SetProperty(ref _IsBusyVerificacionVop, value); }

        private string _Title;
        public string Title { get => _Title; set => SetProperty(ref _Title, value); }

        private string _Version;
        public string Version { get => _Version; set => SetProperty(ref _Version, value); }

        private bool _isRequiredDismissMenu;
        public bool IsRequiredDismissMenu { get => _isRequiredDismissMenu; set => SetProperty(ref _isRequiredDismissMenu, value); }

        private bool _mensajesSinLeer;
        public bool MensajesSinLeer { get => _mensajesSinLeer; set => SetProperty(ref _mensajesSinLeer, value); }

        private bool _buzonVisble;
        public bool BuzonVisible { get => _buzonVisble; set => SetProperty(ref _buzonVisble, value); }

        private bool _buttonEnabled;
        public bool ButtonEnabled { get => _buttonEnabled; set => SetProperty(ref _buttonEnabled, value); }

        /// <summary>
        /// The expression body builds a new MvxCommand on every read, unlike the lazily cached
        /// commands further down.
        /// </summary>
        public IMvxCommand ShowMenuCommand => new MvxCommand(ShowMenuExecute);

        private void ShowMenuExecute()
        {
            _navigationService.Navigate<MenuViewModel>();
        }

        /// <summary>
        /// Protected constructor to inject classes/interfaces
        /// </summary>
        protected BaseViewModel()
        {
            // Set first so it is true before any service resolution or subscription below runs.
            ExecutingAction = true;
            // Each service is pulled from the MvvmCross container instead of being passed in, so
            // derived classes keep a parameterless base constructor. Any type that is not
            // registered throws here and the view model is not created.
            _webService = Mvx.IoCProvider.Resolve<IWebService>();
            _dialogService = Mvx.IoCProvider.Resolve<IDialogService>();
            _messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();
            connectivityService = Mvx.IoCProvider.Resolve<IConnectivityService>();
            _pfmManager = Mvx.IoCProvider.Resolve<IPFMManager>();
            _log = Mvx.IoCProvider.Resolve<ILogger<BaseViewModel>>();
            _adobeAnalyticsManager = Mvx.IoCProvider.Resolve<IAdobeAnalyticsManager>();
            _welremexService = Mvx.IoCProvider.Resolve<IWelremexService>();
            _sessionService = Mvx.IoCProvider.Resolve<ISessionService>();

            // Subscriptions are made before Current is set, so message handlers can reach this
            // instance as soon as construction finishes.
            ConfigureMessageSubscriptions();
            // A static member of a generic class exists once per closed type, so Current holds the
            // latest instance for this TParameter/TResult combination only, not across all view
            // models.
            Current = this;
            // Builds a "version (build)" string from VersionTracking and passes it with the
            // environment to ApiSettings.VersionFormatted for display.
            Version = ApiSettings.VersionFormatted(VersionTracking.CurrentVersion + " (" + VersionTracking.CurrentBuild + ")", ApiSettings.EntornoToShow);
        }

        /// <summary>
        /// All three subscriptions are weak, and the tokens are kept in fields because the
        /// MvvmCross messenger removes a subscription once its token is disposed or collected.
        /// </summary>
        void ConfigureMessageSubscriptions()
        {
            _noConnectionToken = _messenger.Subscribe<NoConnectionMessage>((mess) => ReceivedNoConnectionMessage(mess), MvxReference.Weak);
            _backendMessageToken = _messenger.Subscribe<BackendMessage>((mess) => ReceivedBackendMessage(mess), MvxReference.Weak);
            _buzonSinLeerToken = _messenger.Subscribe<UnReadInboxMessage>((mess) => RefrescoBuzonSinLeerMessage(mess), MvxReference.Weak);
        }

        /// <summary>
        /// Returns null by default, which makes Initialize skip state tracking. An override returns
        /// the data layer that TrackState sends for this screen.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// A count of zero or less clears the unread flag, and any positive count sets it.
        /// </summary>
        void RefrescoBuzonSinLeerMessage(UnReadInboxMessage mess)
        {
            MensajesSinLeer = mess.TotalItems > 0;
            // SetProperty only notifies when the value changes; this extra call notifies bindings
            // even when the flag already had that value.
            RaisePropertyChanged(nameof(MensajesSinLeer));
        }

        /// <summary>
        /// Shows an alert for the NoConnection and NoApiResponse statuses only; any other status is
        /// ignored. The alert task is not awaited.
        /// </summary>
        void ReceivedNoConnectionMessage(NoConnectionMessage message)
        {
            switch (message.Type)
            {
                case ConnStatus.NoConnection:
                    _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorNoConnection"), GetLocalizedSharedText("ErrorTitle"));
                    break;
                case ConnStatus.NoApiResponse:
                    _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorNoApiResponse"), GetLocalizedSharedText("ErrorTitle"));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The backend result's description becomes the dialog message and its origin becomes the
        /// dialog title.
        /// </summary>
        void ReceivedBackendMessage(BackendMessage message)
        {
            _navigationService.ShowAlertDialogAsync(message.Result.Descripcion, message.Result.Origen);
        }

        /// <summary>
        /// Preparación del viewmodel
        /// </summary>
        public override void Prepare()
        {
            // Adds nothing to the base preparation; kept as an override point for derived classes.
            base.Prepare();
        }

        /// <summary>
        /// Preparación del viewmodel con parámetro
        /// </summary>
        public override void Prepare(TParameter parameter)
        {
            // Passes the navigation parameter to the base class unchanged.
            base.Prepare(parameter);
        }

        /// <summary>
        /// Asyncronous initialization
        /// </summary>
        public override async Task Initialize()
        {
            // Base initialization completes before any of the shared state below is set.
            await base.Initialize();

            // Clears the loading text so a new screen does not show a stale value.
            this.CargandoStr = string.Empty;
            // Any exception from GenerarDataLayer or TrackState is swallowed, so an analytics
            // failure never stops initialization.
            try
            {
                var dataLayerData = GenerarDataLayer();
                if (dataLayerData != null)
                    TrackState(dataLayerData);
            }
            catch
            {
            }

            // Screens that are not IBaseOperativesViewModel publish a MenuOperarOperativasMessage
            // with a null payload, while operative screens leave the menu message alone.
            if (!(this is IBaseOperativesViewModel))
            {
                var message = new MenuOperarOperativasMessage(this, null);
                _messenger.Publish(message);
            }
            // The inbox is shown only for PCC logins; with no user it stays hidden.
            BuzonVisible = App.Usuario != null && App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.PCC;

            // Hiring is disabled only for the PulsarAyudaContactar login type; with no user,
            // isPulsarAyudaContactar is false, so IsContratarEnabled is true.
            var isPulsarAyudaContactar = App.Usuario != null && App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.PulsarAyudaContactar;
            IsContratarEnabled = !isPulsarAyudaContactar;
        }


        /// <summary>
        /// Method called before view get rendered
        /// </summary>
        public override void ViewCreated()
        {
            base.ViewCreated();
        }

        /// <summary>
        /// Method called when view is appearing
        /// </summary>
        public override void ViewAppearing()
        {
            base.ViewAppearing();
            // The menu and main view models are excluded, so opening the menu over a screen keeps
            // that screen recorded. The navigation commands below compare against this value to
            // avoid opening the screen already shown.
            if (GetType() != typeof(MenuViewModel) && GetType() != typeof(MainViewModel))
            {
                App.CurrentViewModel = GetType();
            }

            // Welremex
            if (WelremexClearPosition)
            {
                // Skipped when a derived class sets WelremexClearPosition to false. The position
                // is the type name with every "ViewModel" removed, e.g. "PerfilUsuarioViewModel"
                // becomes "PerfilUsuario".
                _welremexService.SetPosition(GetType()?.Name.Replace("ViewModel", "") ?? "");
            }
            // Every screen appearance counts as user activity for the session inactivity timer.
            _sessionService.ResetTimerInactividadUsuario();
            _log.LogTrace("Showing ViewModel: " + GetType().Name);
        }

        /// <summary>
        /// Method called after view appears
        /// </summary>
        public override void ViewAppeared()
        {
            base.ViewAppeared();
        }

        /// <summary>
        /// Method called before view disappears
        /// </summary>
        public override void ViewDisappearing()
        {
            base.ViewDisappearing();
            // On iOS the title is blanked as the view leaves; ExecuteNavegarABuzonCommand does the
            // same before navigating.
            if (App.IsiOS())
            {
                this.Title = string.Empty;
            }
        }

        /// <summary>
        /// Methodcalled after view disappears
        /// </summary>
        public override void ViewDisappeared()
        {
            // Only the no-connection subscription is released here; the backend and inbox
            // subscriptions set up in the constructor stay active.
            _noConnectionToken.Dispose();
            base.ViewDisappeared();
        }

        /// <summary>
        /// Method called after view disappears
        /// </summary>
        public override void ViewDestroy(bool viewFinishing = true)
        {
            // Passes the finishing flag to the base class unchanged.
            base.ViewDestroy(viewFinishing);
        }

        /// <summary>
        /// Completes at once with no effect; derived screens override it to run work on back
        /// navigation.
        /// </summary>
        public virtual Task OnBackNavigation()
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Method to handle navigation from url string
        /// </summary>
        /// <param name="title">Title for the page</param>
        /// <param name="type">Type for this url</param>
        /// <param name="targetUrl">Target url to manage by type</param>
        /// <param name="isPdfBuzon">Flag to detect custom pdf buzon url</param>
        public void Navigate(string title, TipoAccion type, string targetUrl, string claveTexto = "", bool isPdfBuzon = false)
        {
            // The PDF flag is tested first and wins over type, so a PDF inbox link opens in the
            // PDF viewer whatever type it carries. Any type not matched below falls through to the
            // embedded web view.
            if (isPdfBuzon)
            {
                NavigateToPdfWebView(title, targetUrl);
            }
            else if (type == TipoAccion.ExternalWeb)
            {
                NavigateToWebExterna(targetUrl);
            }
            else if (type == TipoAccion.InternalWeb)
            {
                NavigateToWebEmbebida(title, targetUrl);
            }
            else if (type == TipoAccion.InternalPage)
            {
                NavigateToPage(title, targetUrl, claveTexto);
            }
            else if (type == TipoAccion.Phone)
            {
                // The call service is resolved at the moment of use and receives targetUrl as the
                // number to dial.
                Mvx.IoCProvider.Resolve<ILlamadaService>().MarcarNumTelefono(targetUrl);
            }
            else if (type == TipoAccion.ExternalAppCall)
            {
                // The external-app work runs on a started task that is not awaited, so Navigate
                // returns at once. Exceptions from NavigateToExternalApp do not reach the caller.
                Task.Factory.StartNew(async () =>
                {
                    await NavigateToExternalApp(title, targetUrl, claveTexto);
                });
            }
            else
            {
                NavigateToWebEmbebida(title, targetUrl);
            }
        }

        private void NavigateToPdfWebView(string title, string targetUrl)
        {
            // The title and URL are passed unchanged to the PDF web view model.
            EmbedPdfWebViewModelArgs args = new EmbedPdfWebViewModelArgs()
            {
                Title = title,
                Url = targetUrl
            };
            _navigationService.Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(args);
        }

        private void NavigateToWebExterna(string targetUrl)
        {
            // The web service opens the URL outside the app.
            _webService.OpenWeb(targetUrl);
        }

        private void NavigateToWebEmbebida(string title, string targetUrl)
        {
            // The title and URL are passed unchanged to the embedded web view model.
            EmbedWebViewModelArgs args = new EmbedWebViewModelArgs()
            {
                Title = title,
                Url = targetUrl
            };
            _navigationService.Navigate<EmbedWebViewModel, EmbedWebViewModelArgs>(args);
        }

        private async Task NavigateToExternalApp(string title, string targetUrl, string claveTexto)
        {
            // Target strings are compared exactly and case-sensitively. A target that matches none
            // of the four branches does nothing.
            if (targetUrl == "app:bizum")
            {
                var isLoginSuccessful = await Mvx.IoCProvider.Resolve<ITalvotixPayAppService>().TryOpenAppAndLogIn().ConfigureAwait(true);

                if (isLoginSuccessful)
                {
                    // Only after a successful login in the external app does the app move to the
                    // public home, and the logout there is not complete (false).
                    RequestNavigateToHomePublica(false);
                }
            }
            else if (targetUrl == "app:ConfigurarApplePay")
            {
                // This and the two branches below each resolve the external payment-provider
                // service and open a different provider's setup.
                Mvx.IoCProvider.Resolve<IProveedoresPagoExternosService>().AbrirApplePay();
            }
            else if (targetUrl == "app:ConfigurarGooglePay")
            {
                Mvx.IoCProvider.Resolve<IProveedoresPagoExternosService>().AbrirGooglePay();
            }
            else if (targetUrl == "app:ConfigurarSamsungPay")
            {
                Mvx.IoCProvider.Resolve<IProveedoresPagoExternosService>().AbrirSamsungPay();
            }
        }

        /// <summary>
        /// Expects a "prefix:key" target. For example, "page:prestamo" gives keyName "prestamo",
        /// which maps to ContratarPrestamoViewModel. Any exception in this chain falls back to the
        /// embedded web view.
        /// </summary>
        private void NavigateToPage(string title, string targetUrl, string claveTexto)
        {
            try
            {
                // A target without a colon has no index 1, so this throws and the catch opens the
                // target as an embedded web page.
                var keyName = targetUrl.Split(':')[1];

                // Special names are handled by the current screen itself and stop the normal type
                // lookup.
                if (TryProcessEspecialNames(keyName))
                {
                    return;
                }

                // Alias mapping happens before the type search, so aliased keys need not match a
                // class name.
                var partialViewModelName = ParseTargetUrlToViewModelName(targetUrl);
                Type? viewModelType = GetViewModelTypeFromPartialName(partialViewModelName);
                // viewModelType is null when no creatable type matched; it is passed on as is with
                // claveTexto.
                NavigateToPageHelper.Navigate(claveTexto, viewModelType);
            }
            catch (Exception e)
            {
                // Target URL mConvierte mal, lo llevamos a web embebida
                EmbedWebViewModelArgs args = new EmbedWebViewModelArgs()
                {
                    Title = Title,
                    Url = targetUrl
                };
                // The fallback uses this view model's Title rather than the title argument.
                _navigationService.Navigate<EmbedWebViewModel, EmbedWebViewModelArgs>(args);
            }
        }

        /// <summary>
        /// Returns true when the key was consumed and normal navigation must stop.
        /// "modificarlimites" counts only when the current screen is an IOperativaTarjetaViewModel;
        /// otherwise it returns false and goes on to the normal lookup.
        /// </summary>
        private bool TryProcessEspecialNames(string keyName)
        {
            var currentViewModelPresenter = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>();
            IMvxViewModel viewModel = currentViewModelPresenter.CurrentViewModel;
            // The screen on display is taken from the presenter, not from this instance, so the
            // action runs on whichever view model is current.
            if (string.Equals(keyName, "modificarlimites", StringComparison.OrdinalIgnoreCase))
            {
                if (viewModel is IOperativaTarjetaViewModel operativaTarjetaViewModel)
                {
                    operativaTarjetaViewModel.NavigateToCambiarLimitesTarjeta();
                    return true;
                }
            }
            else if (string.Equals(keyName.ToLower(), "ConfigurarNotificaciones", StringComparison.OrdinalIgnoreCase))
            {
                if (viewModel is PerfilUsuarioViewModel perfilUsuarioViewModel)
                {
                    perfilUsuarioViewModel.HandleNavigationToConfigurarNotificaciones();
                }
                // The notifications key returns true even when the current screen is not the
                // profile view model, so that case ends with no navigation at all.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps known aliases to view model class names; any other key is returned lowercased for
        /// GetViewModelTypeFromPartialName to resolve.
        /// </summary>
        private string ParseTargetUrlToViewModelName(string targetUrl)
        {
            var currentViewModelPresenter = Mvx.IoCProvider.Resolve<ICurrentViewModelPresenter>();
            IMvxViewModel viewModel = currentViewModelPresenter.CurrentViewModel;
            // Keys are lowercased here, and every alias comparison below also ignores case, so
            // "Prestamo" and "PRESTAMO" map the same way.
            string keyName = targetUrl.Split(':')[1].ToLowerInvariant();

            if (string.Equals(keyName, "prestamo", StringComparison.OrdinalIgnoreCase))
            {
                return "ContratarPrestamoViewModel";
            }
            else if (string.Equals(keyName, "ComprarFondo", StringComparison.OrdinalIgnoreCase))
            {
                return "CompraFondoInversionViewModel";
            }
            else if (string.Equals(keyName, "TraspasarFondo", StringComparison.OrdinalIgnoreCase))
            {
                return "TraspasarFondoInversionViewModel";
            }
            else if (string.Equals(keyName, "sgv", StringComparison.OrdinalIgnoreCase))
            {
                return "IBBrokerViewModel";
            }
            else if (string.Equals(keyName, "VenderFondo", StringComparison.OrdinalIgnoreCase))
            {
                return "VenderFondoInversionViewModel";
            }
            else if (string.Equals(keyName, "RetencionesCuenta", StringComparison.OrdinalIgnoreCase))
            {
                return "RetencionesCuentaViewModel";
            }
            else if (string.Equals(keyName, "RetencionesCuentaDetalle", StringComparison.OrdinalIgnoreCase))
            {
                return "RetencionesCuentaDetalleViewModel";
            }
            else if (string.Equals(keyName, "AportacionExtraordinaria", StringComparison.OrdinalIgnoreCase))
            {
                return "AportacionExtraordinariaPensionesViewModel";
            }
            else if (string.Equals(keyName, "AnularOrdenPensiones", StringComparison.OrdinalIgnoreCase))
            {
                return "AnularOrdenPensionesViewModel";
            }
            else if (string.Equals(keyName, "AportacionPeriodicaPensiones", StringComparison.OrdinalIgnoreCase))
            {
                return "AportacionPeriodicaPensionesViewModel";
            }
            else if (string.Equals(keyName, "TraspasoPlanPensiones", StringComparison.OrdinalIgnoreCase))
            {
                return "TraspasoInternoPensionesViewModel";
            }
            else if (string.Equals(keyName, "ConsultaTransferencias", StringComparison.OrdinalIgnoreCase))
            {
                return "ConsultaTransferenciasViewModel";
            }
            else
            {
                // Unmapped keys pass through. For example, "page:MisProductos" gives
                // "misproductos", which later becomes "misproductosViewModel" and matches
                // MisProductosViewModel because the type search ignores case.
                return keyName;
            }
          
        }

        /// <summary>
        /// Appends the "ViewModel" suffix when it is missing, then returns the first matching
        /// creatable type, or null when none matches.
        /// </summary>
        private Type? GetViewModelTypeFromPartialName(string partialViewModelName)
        {
            // The suffix test ignores case, so "ContratarPrestamoViewModel" is not given a second
            // suffix.
            if (!partialViewModelName.EndsWith("ViewModel", StringComparison.OrdinalIgnoreCase))
            {
                partialViewModelName += "ViewModel";
            }

            // Only the assembly that holds the runtime type of this instance is searched, so view
            // models in other assemblies cannot be found. The name match ignores case.
            return GetType().GetTypeInfo().Assembly.CreatableTypes()
                .EndingWith("ViewModel")
                .FirstOrDefault(t => t.Name.Equals(partialViewModelName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Central handler for exceptions from commands and screens. Branches are picked by exact
        /// runtime type, so a subclass of a listed exception gets the generic branch. The whole
        /// body is in a try/catch that swallows anything thrown while handling.
        /// </summary>
        public async Task HandleTalvotixError(System.Exception ex, bool navigateBack = false, string nombreOperacion = "Client Operation", string descripcion = "", int numero = -1, string url = UrlContactar)
        {
            try
            {
                // Conexión centralizada en el VM base
                if (!connectivityService.ConnectionEnabled())
                {
                    // With no connectivity only this alert is shown: the method returns before the
                    // type branches, navigateBack and the home-summary logout.
                    _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorNoConnection"), GetLocalizedSharedText("ErrorTitle"));
                    return;
                }

                if (typeof(HttpTalvotixException) == ex.GetType())
                {
                    var httpTalvotixException = (HttpTalvotixException)ex;
                    // Status 498 clears the user and ends the session without reporting or showing
                    // any dialog.
                    if ((int)httpTalvotixException.StatusCode == 498)
                    {
                        App.Usuario = null;
                        CloseSesionExecute(true);
                    }
                    else
                    {
                        // Any other HTTP status is reported first. Then a two-button confirmation
                        // is shown, and a false result opens the contact URL in an external
                        // browser.
                        ReportInternalError(new ClientTraceRequest(ex, VersionTracking.CurrentVersion, App.Usuario?.CodigoUsuario, "ApplicationError", ""));
                        if (!await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("ErrorGenericMessage"), GetLocalizedSharedText("ErrorTitle"), "OK", GetLocalizedSharedText("Informar"), false))
                        {
                            Navigate(string.Empty, TipoAccion.ExternalWeb, url, string.Empty);
                        }
                    }
                }
                else if (typeof(GPSTalvotixException) == ex.GetType())
                {
                    // Each known GPS error type shows its own untitled alert; any other value
                    // shows nothing.
                    var gpsTalvotixException = (GPSTalvotixException)ex;
                    switch (gpsTalvotixException.ErrorType)
                    {
                        case GPSError.UnableToGetLocationError:
                            _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorGPSUnableToGetLocation"), null, null);
                            break;
                        case GPSError.UnauthorizedError:
                            _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorGPSUnauthorized"), null, null);
                            break;
                        case GPSError.DisabledError:
                            _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorGPSDisabled"), null, null);
                            break;
                        default:
                            break;
                    }
                }
                else if (typeof(ConnTalvotixException) == ex.GetType())
                {
                    // Maps connection status codes to alerts, adding the file-download case that
                    // ReceivedNoConnectionMessage does not handle.
                    var connTalvotixException = (ConnTalvotixException)ex;
                    switch (connTalvotixException.Code)
                    {
                        case ConnStatus.NoConnection:
                            _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorNoConnection"), GetLocalizedSharedText("ErrorTitle"));
                            break;
                        case ConnStatus.NoApiResponse:
                            _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorNoApiResponse"), GetLocalizedSharedText("ErrorTitle"));
                            break;
                        case ConnStatus.ErrorFileDownload:
                            _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorDownloadFile"), GetLocalizedSharedText("ErrorTitle"));
                            break;
                        default:
                            break;
                    }
                }
                else if (typeof(BackendException) == ex.GetType())
                {
                    // Backend exceptions are reported before the number-based handling in
                    // BackendExceptionHandler.
                    ReportInternalError(new ClientTraceRequest(ex, VersionTracking.CurrentVersion, App.Usuario?.CodigoUsuario, "ApplicationError", ""));
                    BackendException backendException = (BackendException)ex;
                    await BackendExceptionHandler(backendException);
                }
                else if (typeof(JaltatixBackendException) == ex.GetType())
                {
                    JaltatixBackendException backendException = (JaltatixBackendException)ex;
                    // The url argument is passed on so the contact link can be overridden per
                    // call.
                    await JaltatixBackendExceptionHandler(backendException, url);
                }
                else if (typeof(JaltatixOnboardingBackendException) == ex.GetType())
                {
                    JaltatixOnboardingBackendException backendException = (JaltatixOnboardingBackendException)ex;
                    await JaltatixOnboardingBackendExceptionHandler(backendException);
                }
                else if (typeof(TaskCanceledException) == ex.GetType() || typeof(OperationCanceledException) == ex.GetType())
                {
                    // Both types are listed because the exact-type test would not match
                    // TaskCanceledException through its OperationCanceledException base.
                    _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("TiempoRespuestaExcedido"), GetLocalizedSharedText("ErrorTitle"));
                }
                else if (typeof(WebException) == ex.GetType())
                {
                    _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorNoApiResponse"), GetLocalizedSharedText("ErrorTitle"));
                }
                else if (typeof(NotificationException) == ex.GetType())
                {
                    // Notification exceptions are only reported; the user sees no dialog.
                    ReportInternalError(new ClientTraceRequest(ex, VersionTracking.CurrentVersion, App.Usuario?.CodigoUsuario, "ApplicationError", ""));
                }
                else if (typeof(TokenPMVacioException) == ex.GetType())
                {
                    TokenPMVacioException backendException = (TokenPMVacioException)ex;
                    await TokenPMVacioExceptionHandler(backendException);
                }
                else
                {
                    // Any exception type not listed above is reported and gets the generic
                    // confirmation with the option to open the contact URL.
                    ReportInternalError(new ClientTraceRequest(ex, VersionTracking.CurrentVersion, App.Usuario?.CodigoUsuario, "ApplicationError", ""));
                    if (!await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("ErrorGenericMessage"), GetLocalizedSharedText("ErrorTitle"), "OK", GetLocalizedSharedText("Informar"), false))
                    {
                        Navigate(string.Empty, TipoAccion.ExternalWeb, url, string.Empty);
                    }
                }

                // Runs after whichever branch handled the error, so the screen closes even when
                // that branch also logged out.
                if (navigateBack)
                {
                    await _navigationService.Close(this);
                }

                // Any error that reaches this point on the home summary screen ends the session.
                if (this.GetType() == typeof(HomeResumenViewModel))
                {
                    CloseSesionExecute(true);
                }
            }
            catch (Exception ex2)
            {
            }
        }

        /// <summary>
        /// Flags are collected in the switch and acted on afterwards. For example, number 1363 sets
        /// both closeSession and expiredSession, but the check below excludes 1363, so it shows the
        /// backend description instead of the timeout text and then logs out.
        /// </summary>
        private async Task BackendExceptionHandler(BackendException ex)
        {
            bool closeSession = false;
            bool expiredSession = false;
            bool closeTransferencias = false;
            // The session and wizard cases show no dialog inside the switch; their messages are
            // shown by the blocks after it.
            switch (ex.Result.Numero)
            {
                case 1022:
                case 1024:
                    closeSession = true;
                    break;
                case 1023:
                case 1363:
                    closeSession = true;
                    expiredSession = true;
                    break;
                case 99000:
                case 99001:
                case 99002:
                case 99003:
                    closeTransferencias = true;
                    break;
                case -7:
                    try
                    {
                        // Code -7 shows only the backend description, without the number added in
                        // the default case.
                        await _navigationService.ShowAlertDialogAsync($"{ex.Result.Descripcion}", GetLocalizedSharedText("ErrorTitle"));
                    }
                    catch (Exception e)
                    {
                    }
                    break;
                default:
                    try
                    {
                        // For example, description "Saldo insuficiente" with number 501 shows
                        // "Saldo insuficiente (501)".
                        await _navigationService.ShowAlertDialogAsync($"{ex.Result.Descripcion} ({ex.Result.Numero})", GetLocalizedSharedText("ErrorTitle"));
                    }
                    catch (Exception e)
                    {
                    }
                    break;
            }

            if (closeSession)
            {
                // Only 1023 reaches the generic timeout message; 1022, 1024 and 1363 show the
                // backend's own description.
                if (expiredSession && ex.Result.Numero != 1363)
                {
                    await AwaitDisplayingExpiredMessage();
                }
                else
                {
                    await AwaitDisplayingErrorMessage(ex);
                }

                // Logout runs after the dialog task has completed, so the message is shown before
                // the session ends.
                CloseSesionExecute(true);
            }

            if (closeTransferencias)
            {
                await AwaitDisplayingErrorMessage(ex);

                // For 99000 to 99003, the wizard presentation is closed after the error is shown.
                var hint = new CloseWizardPresentationHint(false);
                await _navigationService.ChangePresentation(hint);
            }
        }

        /// <summary>
        /// A non-empty friendly message is shown as it is; otherwise the generic confirmation is
        /// shown, and a false result opens the contact url.
        /// </summary>
        private async Task JaltatixBackendExceptionHandler(JaltatixBackendException ex, string url = UrlContactar)
        {
            try
            {
                // show friendly message if exists
                if (!string.IsNullOrEmpty(ex.FriendlyMessage))
                {
                    await _navigationService.ShowAlertDialogAsync($"{ex.FriendlyMessage}", GetLocalizedSharedText("ErrorTitle"));
                }
                else if (!await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("ErrorGenericMessage"), GetLocalizedSharedText("ErrorTitle"), "OK", GetLocalizedSharedText("Informar"), false))
                {
                    Navigate(string.Empty, TipoAccion.ExternalWeb, url, string.Empty);
                }
                // With no user, both ?. results are null, so IsNullOrEmpty is true and the session
                // is closed. Missing either token has the same effect.
                if (string.IsNullOrEmpty(App.Usuario?.TokenIdentity) || string.IsNullOrEmpty(App.Usuario?.SessionToken))
                    CloseSesionExecute(true);
            }
            catch (Exception ex2)
            {
            }
        }
        /// <summary>
        /// Same flow as JaltatixBackendExceptionHandler, but with onboarding generic text and
        /// always the default contact URL.
        /// </summary>
        private async Task JaltatixOnboardingBackendExceptionHandler(JaltatixOnboardingBackendException ex)
        {
            try
            {
                // show friendly message if exists
                if (!string.IsNullOrEmpty(ex.FriendlyMessage))
                {
                    await _navigationService.ShowAlertDialogAsync($"{ex.FriendlyMessage}", GetLocalizedSharedText("ErrorTitle"));
                }
                else if (!await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("ErrorOnboardingGenericMessage"), GetLocalizedSharedText("ErrorTitle"), "OK", GetLocalizedSharedText("Informar"), false))
                {
                    Navigate(string.Empty, TipoAccion.ExternalWeb, UrlContactar, string.Empty);
                }
                if (string.IsNullOrEmpty(App.Usuario?.TokenIdentity) || string.IsNullOrEmpty(App.Usuario?.SessionToken))
                    CloseSesionExecute(true);
            }
            catch (Exception ex2)
            {
            }
        }
        private async Task TokenPMVacioExceptionHandler(TokenPMVacioException ex)
        {
            // No cerramos la sesion ya que es un error de carga de un servicio no principal pero si cerramos la vista por ser la carga inicial de los datos
            await _navigationService.ShowAlertDialogAsync(this.GetLocalizedSharedText("ErrorServicioNoDisponible"), this.GetLocalizedSharedText("LoSentimos"), null);
            // The screen closes only after the alert task completes.
            await _navigationService.Close(this);
        }

        private Task AwaitDisplayingErrorMessage(BackendException ex)
        {
            // Shows the backend description under the shared error title; BackendExceptionHandler
            // awaits this before logging out or closing the wizard.
            return _navigationService.ShowAlertDialogAsync(ex.Result.Descripcion, GetLocalizedSharedText("ErrorTitle"));
        }

        public Task AwaitDisplayingExpiredMessage()
        {
            // Uses the shared timeout text and title instead of any backend text.
            return _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("TimeoutErrorMessage"), GetLocalizedSharedText("TimeoutErrorTitle"));
        }

        /// <summary>
        /// Logs out through the user manager, then resets the presentation to the public home. The
        /// presentation change is not awaited.
        /// </summary>
        public void CloseSesionExecute(bool completeLogout = true)
        {
            var userManager = Mvx.IoCProvider.Resolve<IUserManager>();
            userManager.LogOut(completeLogout);

            var hint = new LogOutPresenterHint<HomePublicV2ViewModel>();
            _navigationService.ChangePresentation(hint);
        }

        /// <summary>
        /// Initialize clears this loading text on every screen.
        /// </summary>
        private string _cargandoStr;
        public string CargandoStr { get => _cargandoStr; set => SetProperty(ref _cargandoStr, value); }

        protected async Task ShowHomeResumeOnOperationFinished()
        {
            // The ?. means no cleanup happens if the container returns null; otherwise private
            // files are deleted before the root view is shown.
            Mvx.IoCProvider.Resolve<IFileService>()?.DeletePrivateData();
            if (!App.IsiOS())
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
            }
            else
            {
                // On iOS the busy flag is raised and there is a 100 ms pause before the
                // presentation change; IsBusy is not cleared here.
                IsBusy = true;
                await Task.Delay(100);
                await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
            }
        }

        /// <summary>
        /// Security headers are built from App.Usuario on the calling thread, and the report is
        /// sent on a background task that is not awaited. Failures are passed to LogExceptions
        /// rather than to the caller.
        /// </summary>
        protected void ReportInternalError(ClientTraceRequest error)
        {
            HeaderSecurity headers = new HeaderSecurity(App.Usuario);
            Task.Factory.StartNew(() =>
            {
                var errorService = Mvx.IoCProvider.Resolve<IErrorService>();
                if (App.Usuario != null)
                {
                    // A logged-in user's report carries the security headers; an anonymous report
                    // is sent without them.
                    errorService.ReportError(error, headers);
                }
                else
                {
                    errorService.ReportError(error);
                }
            }).LogExceptions();
        }

        /// <summary>
        /// Same fire-and-forget pattern as ReportInternalError, but the exception is wrapped with
        /// the operation name, description, number and user code.
        /// </summary>
        protected void ReportInternalException(Exception ex, string nombreOperacion = "Client Operation", string descripcion = "", int numero = -1)
        {
            HeaderSecurity headers = new HeaderSecurity(App.Usuario);
            Task.Factory.StartNew(() =>
            {
                var errorService = Mvx.IoCProvider.Resolve<IErrorService>();
                var error = new ClientExceptionRequest
                {
                    ClientException = ex,
                    Descripcion = descripcion,
                    NombreOperacion = nombreOperacion,
                    Numero = numero,
                    User = App.Usuario?.CodigoUsuario,
                };

                if (App.Usuario != null)
                {
                    errorService.ReportException(error, headers);
                }
                else
                {
                    errorService.ReportException(error);
                }
            }).LogExceptions();
        }

        /// <summary>
        /// Inicia la vista del Launcher con los parametros de entrada marcados por el AppDelegate de iOS o la MainActivity de Android
        /// </summary>
        /// <param name="deepLinkingModel"></param>
        public void InitLauncherView(string deepLinkingModel)
        {
            // Opens the launcher, passing the deep-linking string as its navigation parameter.
            _navigationService.Navigate<LauncherViewModel, string>(deepLinkingModel);
        }

        /// <summary>
        /// Navegación al Launcher desde las distintas vistas de la app tras recibir la información estática de backend.
        ///
        /// Inicia la vista recibiendo por parámetro la cadena con información extraida del parámetro
        /// pasado desde iOS y Android al Launcher o cadena vacía si no venía ningún parámetro
        /// En esta vista se decide que toda la información se ha recibido todo lo bien que podia esperar tras la inicialización
        /// de la app y en caso de tener parámetros de deeplinking redirige al handler del deeplinking
        /// En caso de sólo necesitar config de backend redirige a la MainView
        /// </summary>
        public void GoToLauncherView(string navigationInfo)
        {
            // Navigates to MainViewModel, not LauncherViewModel, and passes navigationInfo inside
            // MainViewModelArgs.
            _navigationService.Navigate<MainViewModel, MainViewModelArgs>(new MainViewModelArgs()
            {
                NavigationInfo = navigationInfo
            });
        }

        /// <summary>
        /// Cached on first read, so bindings and triggers share one command instance.
        /// </summary>
        private IMvxCommand _showExceptionFromView;
        /// <summary>
        /// Command to show exception from view, to be able to use in Fragment triggers, because standard
        /// ShowExceptionFromView command can't get called from triggers.
        /// </summary>
        public IMvxCommand ShowExceptionFromView =>
            _showExceptionFromView ?? (_showExceptionFromView = new MvxCommand<Exception>(async (ex) => await ShowExceptionFromViewExecute(ex)));

        /// <summary>
        /// Errors raised from a view go through the same central handler, with navigateBack left
        /// false.
        /// </summary>
        private async Task ShowExceptionFromViewExecute(Exception ex)
        {
            await HandleTalvotixError(ex);
        }

        /// <summary>
        /// Navegación a HomePublicaV2. Se cancelan las llamadas a la api en curso
        /// y se cierra sesión si hay usuario.
        /// </summary>
        /// <param name="completeLogout">Indica si el cierre de sesión es completo</param>
        public void RequestNavigateToHomePublica(bool completeLogout = true)
        {
            // Pending API calls are cancelled before any logout or navigation. Both paths end with
            // the same public-home presentation hint, since CloseSesionExecute also applies it.
            ApiSettings.CancelApiCalls();
            if (App.Usuario != null)
            {
                CloseSesionExecute(completeLogout);
                return;
            }

            var hint = new LogOutPresenterHint<HomePublicV2ViewModel>();
            _navigationService.ChangePresentation(hint);
        }


        /// <summary>
        /// Navegación a HomePublicaV2. Cierre total de sesión
        /// </summary>
        public void RequestNavigatetoAccesoClientes()
        {
            // Always a complete logout, even when no user is logged in.
            Mvx.IoCProvider.Resolve<IUserManager>().LogOut(true);

            var hint = new LogOutPresenterHint<HomePublicV2ViewModel>();
            _navigationService.ChangePresentation(hint);
        }

        /// <summary>
        /// Navegacion a localizador de oficinas
        /// </summary>
        public void RequestNavigateToOficinas()
        {
            // Opens the office locator screen with no parameters.
            _navigationService.Navigate<OficinasViewModel>();
        }

        /// <summary>
        /// Navegacion al centro de ayuda
        /// </summary>
        public void RequestNavigateToAyuda()
        {
            // The help centre is the phones screen, the same target as
            // NavegarAContactoOperarCommand.
            _navigationService.Navigate<TelefonosViewModel>();
        }

        /// <summary>
        /// Both toolbars start visible until a view changes them through the commands below.
        /// </summary>
        private bool _mostrarToolbarSuperior = true;
        public bool MostrarToolbarSuperior { get => _mostrarToolbarSuperior; set => SetProperty(ref _mostrarToolbarSuperior, value); }

        private IMvxCommand<bool> _setToolbarSuperiorVisibilityCommand;
        public IMvxCommand<bool> SetToolbarSuperiorVisibilityCommand =>
            _setToolbarSuperiorVisibilityCommand ?? (_setToolbarSuperiorVisibilityCommand = new MvxCommand<bool>((visible) => ExecuteSetToolbarSuperiorVisibilityCommand(visible)));

        private void ExecuteSetToolbarSuperiorVisibilityCommand(bool visible)
        {
            // The property is set before publishing, so the message carries the new value.
            MostrarToolbarSuperior = visible;
            _messenger.Publish(new MostrarOcultarToolbarSuperiorMessage(this, _mostrarToolbarSuperior));
        }

        private bool _mostrarToolbarInferior = true;
        public bool MostrarToolbarInferior { get => _mostrarToolbarInferior; set => SetProperty(ref _mostrarToolbarInferior, value); }

        private IMvxCommand<bool> _setToolbarInferiorVisibilityCommand;
        /// <summary>
        /// The lower toolbar command calls the menu-bar handler, which also publishes the
        /// menu-buttons message.
        /// </summary>
        public IMvxCommand<bool> SetToolbarInferiorVisibilityCommand =>
            _setToolbarInferiorVisibilityCommand ?? (_setToolbarInferiorVisibilityCommand = new MvxCommand<bool>((visible) => ExecuteSetMenuOperarVisibilityCommand(visible)));

        private void ExecuteSetMenuOperarVisibilityCommand(bool visible)
        {
            // Same order as the upper toolbar: store the value first, then publish it.
            MostrarToolbarInferior = visible;
            _messenger.Publish(new MostrarOcultarBotoneraMenuOperarMessage(this, _mostrarToolbarInferior));
        }

        /// <summary>
        /// Each navigation command is created once on first read; its can-execute check always
        /// returns true.
        /// </summary>
        private IMvxAsyncCommand _navegarAHomeResumenOperarCommand;
        public IMvxAsyncCommand NavegarAHomeResumenOperarCommand =>
            _navegarAHomeResumenOperarCommand ?? (_navegarAHomeResumenOperarCommand = new MvxAsyncCommand(
                async () => await ExecuteNavegarAHomeResumenCommand(),
                () => CanExecuteNavegarAHomeResumenCommand()));

        private async Task ExecuteNavegarAHomeResumenCommand()
        {
            try
            {
                // ForceRefresh asks the root presentation to reload the home summary instead of
                // just showing it again.
                var hintAux = new RootViewPresentationHint(true);
                hintAux.ForceRefresh = true;
                await _navigationService.ChangePresentation(hintAux);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        /// <summary>
        /// There is no condition, so the command is always enabled.
        /// </summary>
        private bool CanExecuteNavegarAHomeResumenCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _navegarABuzonOperarCommand;
        public IMvxAsyncCommand NavegarABuzonOperarCommand =>
            _navegarABuzonOperarCommand ?? (_navegarABuzonOperarCommand = new MvxAsyncCommand(
                async () => await ExecuteNavegarABuzonCommand(),
                () => CanExecuteNavegarABuzonCommand()));

        private async Task ExecuteNavegarABuzonCommand()
        {
            try
            {
                // Nothing happens when the inbox intro is already the recorded screen, so a second
                // tap does not stack it.
                if (App.CurrentViewModel == typeof(BuzonIntroViewModel)) return;

                if (App.IsiOS())
                {
                    // Blanked before leaving on iOS, as in ViewDisappearing.
                    this.Title = string.Empty;
                }

                await _navigationService.Navigate<BuzonIntroViewModel>();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteNavegarABuzonCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _navegarAContactoOperarCommand;
        public IMvxAsyncCommand NavegarAContactoOperarCommand =>
            _navegarAContactoOperarCommand ?? (_navegarAContactoOperarCommand = new MvxAsyncCommand(
                async () => await ExecuteNavegarAContactoCommand(),
                () => CanExecuteNavegarAContactoCommand()));

        private async Task ExecuteNavegarAContactoCommand()
        {
            try
            {
                // Skipped when the phones screen is already current.
                if (App.CurrentViewModel == typeof(TelefonosViewModel)) return;
                await _navigationService.Navigate<TelefonosViewModel>();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteNavegarAContactoCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _navegarAMisProductosOperarCommand;
        public IMvxAsyncCommand NavegarAMisProductosOperarCommand =>
            _navegarAMisProductosOperarCommand ?? (_navegarAMisProductosOperarCommand = new MvxAsyncCommand(
                async () => await ExecuteNavegarAMisProductosOperarCommand(),
                () => CanExecuteNavegarAMisProductosOperarCommand()));

        private async Task ExecuteNavegarAMisProductosOperarCommand()
        {
            try
            {
                // Skipped when the products screen is already current.
                if (App.CurrentViewModel == typeof(MisProductosViewModel)) return;
                await _navigationService.Navigate<MisProductosViewModel>();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteNavegarAMisProductosOperarCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _navegarAContratarOperarCommand;
        public IMvxAsyncCommand NavegarAContratarOperarCommand =>
            _navegarAContratarOperarCommand ?? (_navegarAContratarOperarCommand = new MvxAsyncCommand(
                async () => await ExecuteNavegarAContratarOperarCommand(),
                () => CanExecuteNavegarAContratarOperarCommand()));

        private async Task ExecuteNavegarAContratarOperarCommand()
        {
            try
            {
                // Skipped when the hiring screen is already current.
                if (App.CurrentViewModel == typeof(ContratarProductosViewModel)) return;
                await _navigationService.Navigate<ContratarProductosViewModel>();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteNavegarAContratarOperarCommand()
        {
            return true;
        }

        /// <summary>
        /// Set in Initialize from the user's login type.
        /// </summary>
        private bool isContratarEnabled;
        public bool IsContratarEnabled { get => isContratarEnabled; set => SetProperty(ref isContratarEnabled, value); }

        /// <summary>
        /// Not read in this class; derived screens or the session logic can set it.
        /// </summary>
        public bool BypassIdleTimeoutKick { get; set; }

        /// <summary>
        /// The state name is the type name without "ViewModel", e.g. "MisProductosViewModel" is
        /// tracked as "MisProductos". Analytics errors are swallowed.
        /// </summary>
        public void TrackState(Dictionary<string, string> data)
        {
            try
            {
                _adobeAnalyticsManager.TrackState((GetType().Name).Replace("ViewModel", string.Empty), data);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// The action name and dictionary go to the analytics manager unchanged; by default these
        /// are an empty name and a null dictionary.
        /// </summary>
        public void TrackInteraction(string action = "", Dictionary<string, string> dictionary = null)
        {
            try
            {
                _adobeAnalyticsManager.TrackAction(action, dictionary);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Uses the screen name, built as in TrackState, as the action name. Exceptions are
        /// swallowed.
        /// </summary>
        public void TrackAction(Dictionary<string, string> data)
        {
            // Tener en cuenta que solo se puede lanzar una acción en el estado actual!
            try
            {
                _adobeAnalyticsManager.TrackAction(GetType().Name.Replace("ViewModel", string.Empty), data);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Funcion que obtiene la imagen de un producto por su clave
        /// </summary>
        /// <param name="claveImagen"></param>
        /// <returns></returns>
        public async Task<byte[]> ObtenerImagen(string claveImagen)
        {
            // A null or empty key returns null without calling the configuration manager.
            if (!string.IsNullOrEmpty(claveImagen))
            {
                try
                {
                    return await Mvx.IoCProvider.Resolve<IConfiguracionManager>().GetImagenUrl(claveImagen);
                }
                catch (Exception ex)
                {
                    // A failed lookup is logged at debug level and the method returns null, as it
                    // does for an empty key.
                    _log.LogDebug("Obtener imagen", ex);
                }
            }
            return null;
        }

        /// <summary>
        /// Not read in this class; bindings in derived screens decide what it hides.
        /// </summary>
        private bool _OcultarInfoSensible;
        public bool OcultarInfoSensible { get => _OcultarInfoSensible; set => SetProperty(ref _OcultarInfoSensible, value); }
    }
}
