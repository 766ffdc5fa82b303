/*
 * Builds the home summary screen. Initialize records audit events, starts the post-login call and
 * the featured-operations load, and hooks the dashboard refresh timer. The first appearance in
 * each appearance cycle runs ViewAppearingCore. That method checks for a mandatory update, then
 * loads the profile, greeting card, analytics, image and notification registration in parallel.
 * Next it walks a chain of optional navigations, where any step that navigates suppresses the
 * later flagged steps. Last, it starts the partially loaded sections without awaiting them.
 * _viewAppearingExecuted gates that load and ViewDisappeared resets it; the timer handler added in
 * Initialize is removed in ViewDestroy.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Services.Session;
using TorteZa.Core.ViewModels.Common;
using TorteZa.Core.ViewModels.HomeResumen.Parcial;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Plugin.JsonLocalization;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using System.Collections.Concurrent;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using Enlace = TorteZa.Core.Models.Enlace;
using TipoAccion = TorteZa.Core.Models.TipoAccion;
using TipoPeriodicidad = TorteZa.Core.Models.TipoPeriodicidad;

namespace TorteZa.Core.ViewModels
{
	public partial class HomeResumenViewModel : BaseOperativesViewModel
	{
		#region Variables Privadas
		/// <summary>
		/// Resolved once in the constructor. Some methods below resolve their own instances from
		/// the container instead of using these fields.
		/// </summary>
		private readonly IProductsManager _productsManager;
		private readonly IBuzonManager _buzonManager;
		private readonly IUserManager _userManager;
		private readonly IPFMFinanzasManager _finanzasManager;
		private readonly IEventoManager _eventoManager;
		private readonly INotificationsDeepLinkManager _notificationDeeplinkManager;
		private readonly INotificacionesManager _notificacionesManager;
		private readonly IPFMFeedManager _pfmFeedManager;
		private readonly IOperativasManager _operativasManager;
		private readonly IDashboardManager _dashboardManager;
		private readonly IControlDispositivosManager _controlDispositivosManager;
		private readonly ICuentasManager _cuentasManager;		
		private readonly ITarjetaManager _tarjetaManager;
		private readonly IConfiguracionManager _configuracionManager;


		/// <summary>
		/// Set the first time MostrarValoracionMarkets runs, so the rating prompt is considered at
		/// most once per view model instance.
		/// </summary>
		private bool valoracionComprobada = false;

		/// <summary>
		/// Finance report state. The constructor fills it with HastaHoy periodicity, today's date
		/// and the Ingresos series.
		/// </summary>
		private readonly MisFinanzasMainCurrentState _currentState;

		private DateTime fechaInicioGrafica;
		private DateTime fechaFinGrafica;

		private const int TABINDEX_INGRESOS = 0;
		private const int SALTOSPORPAGINA = 3;
		private bool IngresosGastosFavorito = false;
		private bool DistribucionGastosFavorito = false;
		private bool RankingGastosFavorito = false;
		private bool EnrolamientoBloquearSegundoIntento = false;
		/// <summary>
		/// Lets ViewAppearing start ViewAppearingCore only once until ViewDisappeared clears it, so
		/// returning to the screen reloads it.
		/// </summary>
		private bool _viewAppearingExecuted = false;
		private bool _EsUsuarioNegocios;

        private IEnumerable<CuentaManagerModel> cuentasJaltatix;
		private bool cargaCuentasExito;
		private bool cargaCuentasError;
		private IEnumerable<TarjetaManagerModel> tarjetasJaltatix;
		private bool cargaTarjetasExito;
		private bool cargaTarjetasError;
		private bool cargaCuentasOTarjetasCompletado;
		private byte[] _rutaImagen;
		private string cuentasFavoritasHeader;
		private string tarjetasFavoritasHeader;
		private IMvxAsyncCommand<ModuloHomeProductoMarketingViewModel> _productoMarketingSeleccionadoCommand;
		private IMvxAsyncCommand<ModuloHomeProductoMarketingViewModel> _productoMarketingDeslizarCommand;		
		private bool _esOficinaPublica;
		private IMvxCommand _cerrarSesionUsuarioCommand;
		/// <summary>
		/// Campaign codes used by MostrarPopUpInApp for the popup event and by CargarBannerInApp
		/// for the banner view model.
		/// </summary>
		public readonly string CodigoBannerInApp = "HomePrivada-Banner";
		public readonly string CodigoPopupInApp = "HomePrivada-Modal";
		private bool _soloConsultas;
		private ModuloHomeInfoUsuarioViewModel _tarjetaInformacionUsuario;
		private IMvxAsyncCommand _navegarAPerfilUsuarioCommand;
		private bool _mostrarBotonAltaIbdSoloConsultas;
		private IMvxAsyncCommand _navegarAAltaIbdSoloConsultasCommand;
		private bool _correspondenciaSinLeer;
		private ModuloHomeBuzonViewModel _tarjetaBuzon;
		private bool _mostrarBolitaMensajesSinLeer;
		private bool _buzonCargado;
		private IMvxAsyncCommand _navegarABuzonCommand;
		private InformeFinanzasPorDistribucionViewModel _informeFinanzasDistribucionGastosFavorito;
		private InformeFinanzasPorRankingViewModel _informeFinanzasRankingGastosFavorito;
		private IMvxCommand _seleccionarFechaInformeFinanzasPorDistribucionCommand;
		private IMvxCommand _seleccionarFechaInformeFinanzasPorDistribucionLongClickCommand;
		private string _gastoComparacion;
		private string _gastoDiscretoComparacionStr;
		private bool _gastoComparativaVisible;
		private IMvxCommand _navigateToMisFinanzas;
		private IMvxCommand _navigateToMisFinanzasDesdeDistribucionGastosCommand;
		private InformeFinanzasViewModel _informeIngresosGastos;
		private IMvxCommand _seleccionarValorInformeIngresosGastos;
		private IMvxCommand _cambiarPeriodoCommand;
		private IMvxAsyncCommand _irPeriodoAnteriorCommand;
		private IMvxAsyncCommand _IrPeriodoPosteriorCommand;
		private IMvxCommand _AdelantarPaginaCommand;
		private IMvxCommand _AtrasarPaginaCommand;
		private IMvxAsyncCommand _IrPaginaAnteriorCommand;
		private IMvxAsyncCommand _IrPaginaPosteriorCommand;

		private bool _leftArrowVisibility;
		private bool _rightArrowVisibility;
		private bool _leftDoubleArrowVisibility;
		private bool _rightDoubleArrowVisibility;
		private IMvxCommand _seleccionarTabIngresosGastos;
		private string _tabIngresosTotalText;
		private string _tabGastosTotalText;
		private string _tabNetoTotalText;
		private InformeFinanzasPorCategoriaViewModel _informeFinanzasPorCategoria;
		private IMvxCommand _seleccionarCategoriaCommand;
		private IMvxCommand _seleccionarCategoriaEspecialCommand;
		private IMvxAsyncCommand<TarjetaManagerModel> _navegarACarruselProductoFavoritoTarjetaSeleccionadoCommand;
		private IMvxAsyncCommand<CuentaManagerModel> _NavegarACarruselProductoFavoritoCuentaSeleccionadoCommand;
		private IMvxAsyncCommand<TarjetaManagerModel> _verDetalleProductoFavoritoTarjetaCommand;
		private IMvxAsyncCommand<CuentaManagerModel> _verDetalleProductoFavoritoCuentaCommand;
		private IMvxAsyncCommand _navegarAMisProductosCommand;
		private InformeFinanzasFeedMovimientosViewModel _informeFeedMovimientos;
		private IMvxAsyncCommand<object> _seleccionarMovimientoFeedCommand;
		private IMvxAsyncCommand _navegarMiDiaDiaExcluidosDesactivadosCommand;
		private IMvxAsyncCommand _navegarMiDiaDiaBusquedaAvanzadaCommand;
		private IMvxAsyncCommand<string> _navegarMiDiaDiaFiltradoBasicoCommand;
		private IMvxCommand filtroVisibleCommand;
		private IMvxAsyncCommand _borrarTextoBusquedaCommand;
		private IMvxAsyncCommand _refrescarMovimientosCommand;
		private IMvxAsyncCommand _navegarMiDiaDiaCommand;
		private IEnumerable<ModuloHomeContratacionProductosViewModel> _tarjetaContratacionProductos = null;
		private IMvxAsyncCommand<ModuloHomeContratacionProductosViewModel> _seleccionarCategoriaContratacionCommand;
		private IMvxAsyncCommand _verTodosProductosContratablesCommand;
		private BannerInAppViewModel _bannerInApp;
		private IMvxAsyncCommand<BannerInAppViewModel> _ocultarBannerCommand;


		private IMvxAsyncCommand _expandirFirmasPendientesCommand;
		private bool firmasPendientesExpanded;
		private List<FirmasPendientesItemViewModel> firmasPendientes;
		private string firmasPendientesStr;
		private bool _noDataFirmasPendientes;
		private IMvxAsyncCommand _firmarMultipleCommand;
		private IMvxAsyncCommand _consultarOperacionesPendientesFirmaCommand;
		private IMvxAsyncCommand<FirmasPendientesItemViewModel> _firmarIndividualCommand;
		private IMvxAsyncCommand<FirmasPendientesItemViewModel> _masInfoCommand;
		private IMvxAsyncCommand _navegarAjustesUsuarioCommandCommand;
		private IMvxAsyncCommand<ModuloHomeProductoFavoritoCuentaViewModel> _navegarProductoCuentaCommand;
		private IMvxAsyncCommand<ModuloHomeProductoFavoritoTarjetaViewModel> _navegarProductoTarjetaCommand;
		
		/// <summary>
		/// Start as empty lists so bindings see an empty collection rather than null before any
		/// load fills them.
		/// </summary>
		private IEnumerable<ModuloHomeProductoFavoritoCuentaViewModel> _cuentasFavoritas = new List<ModuloHomeProductoFavoritoCuentaViewModel>();
		private IEnumerable<ModuloHomeProductoFavoritoTarjetaViewModel> _tarjetasFavoritas = new List<ModuloHomeProductoFavoritoTarjetaViewModel>();
		private IEnumerable<ModuloHomeProductoMarketingViewModel> _productosMarketing = new List<ModuloHomeProductoMarketingViewModel>();
		private string currentPageNameForContratarParaTi = "";
		private IMvxAsyncCommand _moverScrollTopCommand;
		private IMvxAsyncCommand _MostrarListadoCuentasCommand;
		private bool _MostrarListadoCuentasVisible;
		private IMvxAsyncCommand _MostrarListadoTarjetasCommand;
		private bool _MostrarListadoTarjetasVisible;
		private IMvxAsyncCommand _MostrarListadoPublicidadCommand;
		private bool _MostrarListadoPublicidadVisible;
		private bool _OpcionCarruselListadoCuentasVisible;
		private bool _OpcionCarruselListadoTarjetasVisible;
		private bool _OpcionCarruselListadoPublicidadVisible;
		private IMvxCommand _activarModoDiscretoCommand;
		private bool _modoDiscretoVisible;
		private string _BlogURL;
		private byte[] _rutaImagenBlog;
		private IMvxAsyncCommand _navigateBlogCommand;
		private EnlaceOperacionDestacadaHome _OperacionDestacadaWelcome1;
		private EnlaceOperacionDestacadaHome _OperacionDestacadaWelcome2;
		private EnlaceOperacionDestacadaHome _OperacionDestacadaWelcome3;
		private bool _OperacionesDestacadasWelcomeVisible;
		private IMvxAsyncCommand<EnlaceOperacionDestacadaHome> _SeleccionarOperacionDestacadaWelcomeCommand;

		private IMvxAsyncCommand _refrescarProductosCommand;
		private bool _RefrescarProductosEnabled;

		#endregion

		/// <summary>
		/// Raised by MostrarPopUpInApp carrying CodigoPopupInApp. Handlers decide how to present
		/// the campaign.
		/// </summary>
		public event EventHandler<InAppCampaignEventArgs> ShowPopUpCampaignRequested;
		public event EventHandler DragScrollToTopRequested;
		#region Constructores
		/// <summary>
		/// Sets the default finance report state before resolving the managers.
		/// </summary>
		public HomeResumenViewModel()
		{

			//valores por defecto para el informe de finanzas
			_currentState = new MisFinanzasMainCurrentState
			{
				Periodicidad = new PeriodicidadFinanzas(TipoPeriodicidad.HastaHoy), //HastaHoy
				FechaSeleccionada = DateTime.Today,
				TipoSerie = MisFinanzasTipoSerieEnum.Ingresos,
				IngresosGastosCategoriasResponse=null,
			};

			// Managers are resolved here from the container rather than received as constructor
			// parameters.
			_productsManager = Mvx.IoCProvider.Resolve<IProductsManager>();
			_buzonManager = Mvx.IoCProvider.Resolve<IBuzonManager>();
			_userManager = Mvx.IoCProvider.Resolve<IUserManager>();
			_finanzasManager = Mvx.IoCProvider.Resolve<IPFMFinanzasManager>();
			_eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
			_notificationDeeplinkManager = Mvx.IoCProvider.Resolve<INotificationsDeepLinkManager>();
			_notificacionesManager = Mvx.IoCProvider.Resolve<INotificacionesManager>();
			_pfmFeedManager = Mvx.IoCProvider.Resolve<IPFMFeedManager>();
			_operativasManager = Mvx.IoCProvider.Resolve<IOperativasManager>();
			_dashboardManager = Mvx.IoCProvider.Resolve<IDashboardManager>();
			_controlDispositivosManager = Mvx.IoCProvider.Resolve<IControlDispositivosManager>();
			_cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
			_tarjetaManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();
			_configuracionManager = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
		}

		/// <summary>
		/// Tutorial key for this screen, used by the base class tutorial logic started through
		/// InitTutorial.
		/// </summary>
		protected override string TutorialKey => "HomeResumen";

		#endregion
		public override async Task Initialize()
        {
            // Base initialization completes before IsBusy is raised.
            await base.Initialize();
            try
            {
                IsBusy = true;
                // Read-only users (ParticularSoloConsulta) log only InicioSesionSoloConsultas;
                // every other login type logs both the dashboard query and the login start. The
                // returned tasks are not awaited; LogExceptions is chained to each.
                if (App.Usuario.TipoUsuario != TipoDeLogin.ParticularSoloConsulta)
                {
                    _eventoManager.RegistrarEvento(EventoAuditoriaEnum.ConsultaDashboard).LogExceptions();
                    _eventoManager.RegistrarEvento(EventoAuditoriaEnum.LoginInicioSesion).LogExceptions();
                }
                else
                {
                    _eventoManager.RegistrarEvento(EventoAuditoriaEnum.InicioSesionSoloConsultas).LogExceptions();
                }
                // Resets the app-wide sensitive-information flags: general hiding goes back to
                // null, and hiding of card movements in other currencies goes to false.
                App.OcultarInfoSensibleGeneral = null;
                App.OcultarInfoMovimientosTarjetasRealizadosEnOtrasDivisas = false;
                EsUsuarioNegocios = App.Usuario.TipoUsuario == TipoDeLogin.Negocio;
                // Started without await, so its 10-second delay does not hold up the rest of
                // Initialize.
                Postlogin(); //Enviar datos post login

                // Resolves the configuration manager again rather than using the
                // _configuracionManager field.
                EsOficinaPublica = Mvx.IoCProvider.Resolve<IConfiguracionManager>().GetEntornoOficinaPublica();
                // Started without awaiting. IniciarModulosConCargaCompleta calls it again on each
                // first appearance, after ViewAppearingCore has cleared the tiles.
                InicializaOperacionesAsync();
                // Hooks the refresh timer; ViewDestroy removes the same handler.
                ActualizarRefreshTimer();

                InitTutorial();

            }
            catch (Exception ex)
            {
                // Failures are reported with the app version and user code, then passed to the
                // shared error handler. The finally block clears IsBusy in every case.
                var reportText = $"HomeResumenInitialize-" + ex.Message;
                ReportInternalError(new ClientTraceRequest(ex, VersionTracking.CurrentVersion, App.Usuario.CodigoUsuario, "ApplicationError", reportText));
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Returns true only for a mandatory update. In that case the user sees an alert, the store
        /// opens, and navigation pops to root, and the caller stops loading the home. Optional or
        /// no update returns false.
        /// </summary>
        private async Task<bool> CheckForNewVersion()
        {
            IConfiguracionManager _configuracionManager = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
            IDeepLinkService _deepLinkingService = Mvx.IoCProvider.Resolve<IDeepLinkService>();
            ConfiguracionResponse configuracionJaltaTix = await _configuracionManager.GetConfiguracion();

            if (configuracionJaltaTix.RequiereActualizarApp == RequiereActualizarEnum.Obligatoria)
            {
                await _navigationService.ShowAlertDialogAsync(GetLocalizedText("HayVersionNuevaObligatoria"), GetLocalizedText("ActualizacionObligatoria"), GetLocalizedText("IrStore"));
                _deepLinkingService.OpenAppStoreToUpdate();
                // Cleared before popping to root.
                App.IsInitializeAppFromTalvoTixPay = false;
                _navigationService.ChangePresentation(new MvxPopToRootPresentationHint());

                return true;
            }

            return false;
        }

        /// <summary>
        /// Manual product refresh is enabled only while the dashboard refresh timer is not enabled.
        /// OnTimedEvent is attached to that timer's Elapsed event.
        /// </summary>
        private void ActualizarRefreshTimer()
        {
            var timer = Mvx.IoCProvider.Resolve<ICacheRefreshTimerService>().ObtenerRefreshtimerRefrescarDashBoard();
            RefrescarProductosEnabled = !timer.Enabled;
            timer.Elapsed += OnTimedEvent;
        }

        /// <summary>
        /// Removes the handler added in ActualizarRefreshTimer, so the timer no longer calls into
        /// this view model after the view is destroyed.
        /// </summary>
        public override void ViewDestroy(bool viewFinishing = true)
        {
            Mvx.IoCProvider.Resolve<ICacheRefreshTimerService>().ObtenerRefreshtimerRefrescarDashBoard()
                .Elapsed -= OnTimedEvent;
            base.ViewDestroy(viewFinishing);
        }

        /// <summary>
        /// Waits 10 seconds, then sends the post-login data. A backend exception with code 119
        /// navigates to CerrarSesionFraudeViewModel with SesionCerradaWelremex set to false. Every
        /// other exception is swallowed.
        /// </summary>
        private async Task Postlogin()
        {
            try
            {
                await Task.Delay(10000);
                await _userManager.PostLogin();
            }
            catch (JaltatixBackendException ex) when (ex.Code == "119")
            {
                await _navigationService.Navigate<CerrarSesionFraudeViewModel, CerrarSesionFraudeViewModelArgs>(new CerrarSesionFraudeViewModelArgs { SesionCerradaWelremex = false });
            }
            catch (Exception)
            {

            }
        }

        public override void ViewAppearing()
        {
            base.ViewAppearing();
            // Discrete mode is hidden on every appearance, and the "posicion global" analytics
            // state is tracked every time too. The full load runs only when the flag is unset and
            // a user exists.
            ModoDiscretoVisible = false;
            if (!_viewAppearingExecuted && App.Usuario != null)
            {
                _viewAppearingExecuted = true;
                // MvxNotifyTask runs the load without blocking ViewAppearing; ViewAppearingCore
                // reports its own failures.
                MvvmCross.ViewModels.MvxNotifyTask.Create(async () => { await ViewAppearingCore(); });
            }
            var dataLayer = new DataLayerBuilder().WithSubsections("posicion global", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty).Build();
            TrackState(dataLayer);
        }

        public override void ViewDisappearing()
        {
            base.ViewDisappearing();
        }
        /// <summary>
        /// The order matters. The update check comes first so a mandatory update stops everything
        /// else. Then state is reset, the full load runs, and the partial load starts.
        /// </summary>
        private async Task ViewAppearingCore()
        {
            try
            {
                IsBusy = true;
                if (await CheckForNewVersion()) return;

                // Clears the operations list, the three welcome tiles and the account and card
                // load flags, so the reload starts from an empty state.
                Operations = null;
				OperacionDestacadaWelcome1 = OperacionDestacadaWelcome2 = OperacionDestacadaWelcome3 = null;
                CargaCuentasOTarjetasCompletado = cargaCuentasError = cargaCuentasExito = cargaTarjetasError = cargaTarjetasExito = false;

                await IniciarModulosConCargaCompleta();
                // IsBusy is lowered before the partial sections start, so the screen is usable
                // while they load. IniciarModulosConCargaParcial is not awaited.
                IsBusy = false;
                IniciarModulosConCargaParcial();
            }
            catch (Exception ex)
            {
                var reportText = $"HomeResumenViewAppearingCore-" + ex.Message;
                ReportInternalError(new ClientTraceRequest(ex, VersionTracking.CurrentVersion, App.Usuario.CodigoUsuario, "ApplicationError", reportText));
                // The second argument, false, is passed to the shared error handler in this path.
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// The profile is awaited first, because the later steps read App.Usuario data. Then four
        /// independent tasks run concurrently through Task.WhenAll.
        /// </summary>
        private async Task IniciarModulosConCargaCompleta()
        {
            try
            {
                if (App.Usuario != null)
                {
                    IsBusy = true;
                    await InicializacionPerfilUsuario();
                    InicializaOperacionesAsync();
                    var taskInicializacionInformacionUsuario = InicializarInformacionUsuario();
                    var taskIniciarTrazasAdobeAnalytics = IniciarTrazasAdobeAnalytics();
                    var imagenHomeMujer = ObtenerImagen("productoshomecomopodemosayudarte");
                    var registroNotificaciones = RegistroDispositivoNotificaciones();
                    await Task.WhenAll(
                        taskInicializacionInformacionUsuario,
                        taskIniciarTrazasAdobeAnalytics,
                        imagenHomeMujer,
                        registroNotificaciones
                        );
                    // The task has already completed inside WhenAll, so awaiting it again only
                    // reads the image bytes.
                    RutaImagen = await imagenHomeMujer;

                    // A visible tutorial overlay counts as a navigation already made, which skips
                    // the flagged steps below. Each step runs only while navegacionRealizada is
                    // false, and a step returning true skips the remaining flagged steps. For
                    // example, a pending deeplink that navigates prevents the funnel, notification
                    // settings, popup, banner and rating.
                    var navegacionRealizada = IsTutorialOverlayVisible;

                    if (App.Usuario != null)
                    {
                        if (!string.IsNullOrEmpty(App.Usuario.TokenIdentity) && !string.IsNullOrEmpty(App.Usuario.SessionToken))
                        {
                            // The device-change check runs only when both the identity token and
                            // the session token are present.
                            await ComprobarCambioUsuarioDispositivoNotificaciones();
                        }

                        if (navegacionRealizada == false) navegacionRealizada = await ComprobarNavegacionesObligatorias();

                        // Deeplinks and notification settings run only after the GDPR question has
                        // been answered.
                        if (App.Usuario.GDPRRespondido && navegacionRealizada == false) navegacionRealizada = await ProcesarDeeplinkNotificacionesPendiente();

                        if (App.Usuario.TipoUsuario == TipoDeLogin.ParticularSoloConsulta && navegacionRealizada == false) navegacionRealizada = await MostrarAltaTalvotixDirecto();

                        // Because && short-circuits, DebeMostrarFunnelMisFinanzas is called only
                        // when nothing has navigated yet. When it returns true, the flag is set
                        // before the funnel is shown.
                        if (navegacionRealizada == false && await DebeMostrarFunnelMisFinanzas())
                        {
                            navegacionRealizada = true;
                            await MostrarFunnelMisFinanzas();
                        }

                        if (App.Usuario.GDPRRespondido && navegacionRealizada == false) navegacionRealizada = await MostrarConfiguracionNotificaciones();

                        // The popup, banner and rating steps never update the flag, so all three
                        // run when no earlier step navigated.
                        if (navegacionRealizada == false) await MostrarPopUpInApp();

                        if (navegacionRealizada == false) await CargarBannerInApp();

                        if (navegacionRealizada == false) await MostrarValoracionMarkets();
                    }
                }
            }
            catch (Exception ex)
            {
                var reportText = $"HomeResumenCargaPerfil-" + ex.Message;
                ReportInternalError(new ClientTraceRequest(ex, VersionTracking.CurrentVersion, App.Usuario.CodigoUsuario, "ApplicationError", reportText));
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Registers the device for notifications when a remembered user exists and deregisters it
        /// otherwise. Errors are swallowed, so this task never fails the Task.WhenAll in the
        /// caller.
        /// </summary>
        private static async Task RegistroDispositivoNotificaciones()
        {
            try
            {
                INotificacionesManager notificationService = Mvx.IoCProvider.Resolve<INotificacionesManager>();

                if (App.RememberUser != null)
                    await notificationService.RegistroDispositivo();
                else
                    await notificationService.DesregistroDispositivo();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each section is started without awaiting and fills its own part of the screen
        /// independently. The marketing-notification check is wrapped in MvxNotifyTask.
        /// </summary>
        private async Task IniciarModulosConCargaParcial()
        {
            if (App.Usuario != null)
            {
				InicializarFinanzasInformeFavorito();
				InicializarBuzon();
				InicializarCuentas();
				InicializarTarjetas();
				InicializarProductosMarketing();
				InicializarContratacionProductos();
                InicializarBlog();
                RegistrarCargaProductosContratarParaTiFlat();
                MvvmCross.ViewModels.MvxNotifyTask.Create(ComprobarRegistroDispositivoNotificacionesMarketing());
            }
        }


        public override void ViewDisappeared()
        {
            // Clearing the flag makes the next ViewAppearing run the full load again.
            _viewAppearingExecuted = false;
        }

        /// <summary>
        /// Only raises the popup request event and completes synchronously, since nothing inside it
        /// is awaited.
        /// </summary>
        private async Task MostrarPopUpInApp()
        {
            ShowPopUpCampaignRequested?.Invoke(this, new InAppCampaignEventArgs
            {
                CampaignCode = CodigoPopupInApp
            });
		}

		/// <summary>
		/// Setting BannerInApp exposes a banner tied to CodigoBannerInApp that can be hidden
		/// through OcultarBannerCommand.
		/// </summary>
		private async Task CargarBannerInApp()
		{
			BannerInApp = new BannerInAppViewModel
			{
				Codigo = CodigoBannerInApp,
				OcultarCommand = OcultarBannerCommand
			};
		}

		/// <summary>
		/// Shows the rating screen at most once per instance, and only on the first launch of the
		/// current app version. It also requires the satisfaction service to return an id other
		/// than -1. Any failure is ignored.
		/// </summary>
		public async Task MostrarValoracionMarkets()
		{
			if (!valoracionComprobada)
			{
				valoracionComprobada = true;

				if (VersionTracking.IsFirstLaunchForCurrentVersion)
				{
					try
					{
						var usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
						long satisfaccionId = await usuarioManager.SatisfaccionConsultarCrearNuevo();
						if (satisfaccionId != -1)
						{
							await _navigationService.Navigate<GiveMeFiveViewModel, GiveMeFiveViewModelArgs>(new GiveMeFiveViewModelArgs { IdSatisfacion = satisfaccionId });
						}
					}
					catch (Exception)
					{
					}
				}
			}
		}

        /// <summary>
        /// Fills the welcome tiles for users who are not read-only, using the featured operations.
        /// With two or more operations, tiles 1 and 2 are operations[0] and operations[1] and tile
        /// 3 is the edit tile. With exactly one, tile 1 is that operation and tile 2 is the edit
        /// tile. With none, tile 1 is the edit tile. For example, 5 operations give operations[0],
        /// operations[1] and the edit tile; the rest appear only in Operations.
        /// </summary>
        private async Task InicializaOperacionesAsync()
        {
            List<Enlace> operaciones;
            operaciones = (await _operativasManager.OperacionesDestacadas()).Enlaces;
            if (App.Usuario.TipoUsuario != TipoDeLogin.ParticularSoloConsulta)
            {
                var tileEditar = new EnlaceOperacionDestacadaHome(
                        0,
                        "Personalizar",
                        string.Empty,
                        "laf_icon_lapiz_relleno",
                        new Accion(
                            TipoAccion.InternalPage,
                            "EditarOperacionesDestacadas",
                            "app:EditarOperacionesDestacadas"),
                        SeleccionarOperacionDestacadaWelcomeCommand,
                        overrideColor: true);
                if (operaciones.Count >= 2)
                {
                    OperacionDestacadaWelcome1 = new EnlaceOperacionDestacadaHome(operaciones[0], SeleccionarOperacionDestacadaWelcomeCommand);
                    OperacionDestacadaWelcome2 = new EnlaceOperacionDestacadaHome(operaciones[1], SeleccionarOperacionDestacadaWelcomeCommand);
                    OperacionDestacadaWelcome3 = tileEditar;
                }
                else if (operaciones.Count == 1)
                {
                    OperacionDestacadaWelcome1 = new EnlaceOperacionDestacadaHome(operaciones[0], SeleccionarOperacionDestacadaWelcomeCommand);
                    OperacionDestacadaWelcome2 = tileEditar;
                }
                else
                {
                    OperacionDestacadaWelcome1 = tileEditar;
                }
                OperacionesDestacadasWelcomeVisible = true;

                // The configuration link is appended after the tiles are chosen, so it never takes
                // a tile slot. Its id equals the count before adding: 2 operations give it index
                // 2.
                operaciones.Add(new Enlace(
                        operaciones.Count,
                        "Configurar Op. destacadas",
                        string.Empty,
                        "icon_retencion_inverse",
                        new Accion(
                            TipoAccion.InternalPage,
                            "EditarOperacionesDestacadas",
                            "app:EditarOperacionesDestacadas")));
            }
            else
            {
                // Read-only users get no tiles and an unmodified operations list.
                OperacionesDestacadasWelcomeVisible = false;
            }
            Operations = operaciones;
        }

        /// <summary>
        /// Builds the user card. The avatar is set only when a profile exists and TieneFoto is
        /// true. EsUsuarioParticular is true for particular users with operating permissions or OT
        /// logins. Tapping the card runs NavegarAPerfilUsuarioCommand.
        /// </summary>
        private async Task InicializarInformacionUsuario()
        {
            if (App.Usuario != null)
            {
                byte[] avatar = null;
                if (App.Usuario.Perfil != null && App.Usuario.TieneFoto)
                {
                    avatar = App.Usuario.FotoBytes;
                }
                string saludo = GetSaludo();
                TarjetaInformacionUsuario = new ModuloHomeInfoUsuarioViewModel
                {
                    EsUsuarioParticular = App.Usuario.EsUsuarioParticularConPermisosOperacion() || App.Usuario.TipoUsuario == TipoDeLogin.OT,
                    Saludo = saludo,
                    Avatar = avatar,
                    TarjetaSeleccionadaCommand = NavegarAPerfilUsuarioCommand
                };
                SoloConsultas = App.Usuario.TipoUsuario == TipoDeLogin.ParticularSoloConsulta;
                // A UserPhotoChangedMessage is published after the card is rebuilt.
                _messenger.Publish<UserPhotoChangedMessage>(new UserPhotoChangedMessage(this), false);
            }
        }
	}
}
