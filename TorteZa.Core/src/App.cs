using TorteZa.Core.Models;
using MvvmCross.Localization;
using MvvmCross.Plugin.JsonLocalization;
using MvvmCross.Views;
using TorteZa.Core.Services;
using TorteZa.Core.Services.OIDC;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Managers;
using System;
using TorteZa.Core.JaltatixManagers;
using System.Threading;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using TorteZa.Core.Services.Session;
using TorteZa.Core.Services.Jaltatix.Tarjetas;
using TorteZa.Core.Services.Jaltatix.Seguros.Precotizados;
using TorteZa.Core.Services.Jaltatix.Seguros.Hogar;
using TorteZa.Core.Services.Jaltatix.AgendaMovil;
using MvvmCross.ViewModels;
using System.Reflection;
using MvvmCross.IoC;
using Microsoft.Maui.ApplicationModel;
using TorteZa.Core.Services.Jaltatix.BlanqueoCapitales;
using TorteZa.Core.Services.Jaltatix.ConsentimientoATGSS;
using TorteZa.Core.Services.Jaltatix.Cuentas;
using TorteZa.Core.Services.Jaltatix.OnBoarding;
using TorteZa.Core.Services.Jaltatix.Euro6000Plus;
using TorteZa.Core.Services.Jaltatix.Gdpr;
using TorteZa.Core.Services.Jaltatix.Domiciliaciones;
using TorteZa.Core.Services.Jaltatix.Domiciliaciones.RecibosPagados;
using TorteZa.Core.Services.Jaltatix.Leasing;
using TorteZa.Core.Services.Jaltatix.Oficinas;
using TorteZa.Core.Services.Jaltatix.OperacionesDestacadas;
using TorteZa.Core.Services.Jaltatix.Opinator;
using TorteZa.Core.Services.Jaltatix.PlanesEmpleo.AnulacionAportacion;
using TorteZa.Core.Services.Jaltatix.Prestamos.Consultas;
using TorteZa.Core.Services.Jaltatix.Renting;

namespace TorteZa.Core
{
    public class App : MvxApplication
    {
        public static bool CacheExtendidaHabilitada = true;
        public static RememberUserModel RememberUser;

        /// <summary>
        /// Modelo con la configuracion api general
        /// </summary>
        public static GeneralConfig GeneralConfig;
        public static bool AppIsInBackground = false;

        //Idioma actual
        public static string Language = null;

        /// <summary>Culture of the app's current language, for the dates the screens write.</summary>
        public static System.Globalization.CultureInfo Culture => new System.Globalization.CultureInfo(Mvx.IoCProvider.Resolve<ILocalizationService>().GetCurrentCulture());

        public static Usuario Usuario = null;

        //Identificador de app para api
        public static string AppId = null;

        public static bool? OcultarInfoSensibleGeneral { get; internal set; } = null;
        public static bool OcultarInfoMovimientosTarjetasRealizadosEnOtrasDivisas { get; set; } = false;

        public static bool ModoDiscretoActivado = false;
        public static DateTime LastActionTimestamp;
        public const int TOMBSTONING_TIMEOUT_SECONDS = 300;
        //añadimos viewlodel actual para no atacar al servidor con una petición para cada viewmodel
        public static Type CurrentViewModel = null;

        public static bool ForceTouchShortcutActive = false;
        public static string ForceTouchShortcutUsedKey = null;

        public static bool IsInitializeAppFromTalvoTixPay = false;
        public static string DeepLinkingComunicationSerialized = null;

        public static bool IsiOS()
        {
            var tipo = Mvx.IoCProvider.Resolve<IDeviceInfoService>().TipoDispositivo();

            return tipo == TipoDispositivo.Phone_iOS || tipo == TipoDispositivo.Tablet_iOS;
        }

        public static bool IsAndroid()
        {
            var tipo = Mvx.IoCProvider.Resolve<IDeviceInfoService>().TipoDispositivo();

            return tipo == TipoDispositivo.Phone_Android || tipo == TipoDispositivo.Tablet_Android;
        }
        public static DateTime RefreshTombstoningTimer()
        {
            LastActionTimestamp = DateTime.UtcNow;
            return LastActionTimestamp;
        }

        public override void LoadPlugins(MvvmCross.Plugin.IMvxPluginManager pluginManager)
        {
            base.LoadPlugins(pluginManager);
            pluginManager.EnsurePluginLoaded<MvvmCross.Plugin.Messenger.Plugin>(true);
        }

        public override void Initialize()
        {
            var inicio = DateTime.Now;

            CreatableTypes().EndingWith("Service").AsInterfaces().RegisterAsLazySingleton();
            CreatableTypes().EndingWith("Manager").AsInterfaces().RegisterAsLazySingleton();

            VersionTracking.Track();

            InitServices();
            var sessionService = SessionService.NewInstance();
            Mvx.IoCProvider.RegisterSingleton<ISessionService>(sessionService);
            InitializeText();
            InitializeApiHeaders();
            InitializeNavigation();
            CleanDataInCaseNewVersion();
            RegisterAppStart<HomePublicV2ViewModel>();
        }

        /// <summary>
        /// Registramos los servicios y managers
        /// </summary>
        private static void InitServices()
        {
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IUserService, UserService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IEncryptionService, EncryptionService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IConfigService, ConfigService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ILocationSuggestionService, LocationSuggestionService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IErrorService, ErrorService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IConnectivityService, ConnectivityService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGeolocatorService, GeolocatorService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDeviceInfoService, DeviceInfoService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMuroSignalRService, MuroSignalRService>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISgvDocumentService, SgvDocumentService>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IJaltatixSessionHandler, JaltatixSessionHandler>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IFirmaService, FirmaService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ILogoutService, LogoutService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ILoginService, LoginService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IOidcIdentityService, OidcIdentityService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ILoginService, LoginService>();
            //Servicio Http
            Mvx.IoCProvider.RegisterType<IJaltatixSessionService>(
                () => HttpClientHelper.CreateClient<IJaltatixSessionService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));


            Mvx.IoCProvider.RegisterType<IRefreshService>(
               () => HttpClientHelper.CreateClient<IRefreshService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ISgvService>(
               () => HttpClientHelper.CreateClient<ISgvService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IPerfilService>(
               () => HttpClientHelper.CreateClient<IPerfilService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IPushNotificationService>(
               () => HttpClientHelper.CreateClient<IPushNotificationService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ITarjetasOperatoriaService>(
               () => HttpClientHelper.CreateClient<ITarjetasOperatoriaService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ITarjetasInformacionService>(
               () => HttpClientHelper.CreateClient<ITarjetasInformacionService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IBiometriaService>(
              () => HttpClientHelper.CreateClient<IBiometriaService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IUtilsService>(
               () => HttpClientHelper.CreateClient<IUtilsService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IMuroService>(() =>
               HttpClientHelper.CreateClient<IMuroService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ICuentasMovimientosService>(
               () => HttpClientHelper.CreateClient<ICuentasMovimientosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ITarjetasMovimientosService>(
              () => HttpClientHelper.CreateClient<ITarjetasMovimientosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IPMMovimientosService>(
               () => HttpClientHelper.CreateClient<IPMMovimientosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IBeltelinMovimientosService>(
               () => HttpClientHelper.CreateClient<IBeltelinMovimientosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ISegurosSaludService>(
               () => HttpClientHelper.CreateClient<ISegurosSaludService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ISegurosSaludCuadroMedicoService>(
               () => HttpClientHelper.CreateClient<ISegurosSaludCuadroMedicoService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IScaService>(
                () => HttpClientHelper.CreateClient<IScaService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ICorreosCashService>(
                () => HttpClientHelper.CreateClient<ICorreosCashService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IPrestamosIberService>(
                () => PrestamosHttpClientHelper.CreateClient<IPrestamosIberService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IOnBoardingIberService>(
               () => HttpClientHelper.CreateClient<IOnBoardingIberService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IUsuarioService>(
                () => HttpClientHelper.CreateClient<IUsuarioService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IConfiguracionService>(
                () => HttpClientHelper.CreateClient<IConfiguracionService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IContratosService>(
                () => HttpClientHelper.CreateClient<IContratosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ISegurosCuadroDentalService>(
                () => HttpClientHelper.CreateClient<ISegurosCuadroDentalService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ITalleresService>(
              () => HttpClientHelper.CreateClient<ITalleresService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ISegurosIberService>(
                () => HttpClientHelper.CreateClient<ISegurosIberService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IPlanesConsultaService>(
                () => HttpClientHelper.CreateClient<IPlanesConsultaService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IFondosJaltatixService>(
               () => HttpClientHelper.CreateClient<IFondosJaltatixService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IPlanesOperacionesService>(
               () => HttpClientHelper.CreateClient<IPlanesOperacionesService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IPlanesEmpleoAportacionService>(
               () => HttpClientHelper.CreateClient<IPlanesEmpleoAportacionService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IPlanesEmpleoAnulacionAportacionService>(
               () => HttpClientHelper.CreateClient<IPlanesEmpleoAnulacionAportacionService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IPlanesEmpleoConsultasService>(
               () => HttpClientHelper.CreateClient<IPlanesEmpleoConsultasService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IGdprService>(
              () => HttpClientHelper.CreateClient<IGdprService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IGdprPseService>(
              () => HttpClientHelper.CreateClient<IGdprPseService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IProductosService>(
               () => HttpClientHelper.CreateClient<IProductosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IPosicionGlobalService>(
              () => HttpClientHelper.CreateClient<IPosicionGlobalService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ICuentasIberService>(
              () => HttpClientHelper.CreateClient<ICuentasIberService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ITransferenciasService>(
              () => HttpClientHelper.CreateClient<ITransferenciasService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ITransferenciasPeriodicasJaltatixService>(
              () => HttpClientHelper.CreateClient<ITransferenciasPeriodicasJaltatixService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ITraspasosService>(
              () => HttpClientHelper.CreateClient<ITraspasosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ICuentasJaltatixService>(
             () => HttpClientHelper.CreateClient<ICuentasJaltatixService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ICorrespondenciaService>(
             () => HttpClientHelper.CreateClient<ICorrespondenciaService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IMifidService>(
               () => HttpClientHelper.CreateClient<IMifidService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IAuditoriaEventoService>(
               () => HttpClientHelper.CreateClient<IAuditoriaEventoService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IAmortizacionPrestamosService>(
               () => HttpClientHelper.CreateClient<IAmortizacionPrestamosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IInsurbotService>(
               () => HttpClientHelper.CreateClient<IInsurbotService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IMultifirmasService>(
               () => HttpClientHelper.CreateClient<IMultifirmasService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IAltaCuentaFondoService>(
              () => HttpClientHelper.CreateClient<IAltaCuentaFondoService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IAltaCuentaValoresService>(
              () => HttpClientHelper.CreateClient<IAltaCuentaValoresService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ICarruselNovedadeService>(
              () => HttpClientHelper.CreateClient<ICarruselNovedadeService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ISimuladoresService>(
              () => HttpClientHelper.CreateClient<ISimuladoresService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IAltaCuentasMetasService>(
              () => HttpClientHelper.CreateClient<IAltaCuentasMetasService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IOperativasMetasService>(
               () => HttpClientHelper.CreateClient<IOperativasMetasService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IConsultasMetasService>(
               () => HttpClientHelper.CreateClient<IConsultasMetasService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IOnBoardingService>(
               () => HttpClientHelper.CreateOnboardingClient<IOnBoardingService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IAltaCuentaConTuCasaService>(
               () => HttpClientHelper.CreateClient<IAltaCuentaConTuCasaService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ISegurosVidaService>(
              () => HttpClientHelper.CreateClient<ISegurosVidaService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ITarjetasContratacionService>(
               () => HttpClientHelper.CreateClient<ITarjetasContratacionService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ISegurosDocumentosService>(
                () => HttpClientHelper.CreateClient<ISegurosDocumentosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ITarjetasTraspasosService>(
              () => HttpClientHelper.CreateClient<ITarjetasTraspasosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ITarjetasFinanciacionService>(
              () => HttpClientHelper.CreateClient<ITarjetasFinanciacionService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IImpuestosService>(
              () => HttpClientHelper.CreateClient<IImpuestosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ICertificadosCuentaService>(
              () => HttpClientHelper.CreateClient<ICertificadosCuentaService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IDocumentosService>(
              () => HttpClientHelper.CreateClient<IDocumentosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IConsultasSegurosAutoService>(
              () => HttpClientHelper.CreateClient<IConsultasSegurosAutoService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IConsultasSegurosHogarService>(
               () => HttpClientHelper.CreateClient<IConsultasSegurosHogarService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IConsultasSegurosSaludService>(
                () => HttpClientHelper.CreateClient<IConsultasSegurosSaludService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IConsultasPrestamosService>(
             () => HttpClientHelper.CreateClient<IConsultasPrestamosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ISegurosHogarService>(
             () => HttpClientHelper.CreateClient<ISegurosHogarService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ISegurosPrecotizadosService>(
             () => HttpClientHelper.CreateClient<ISegurosPrecotizadosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ITarjetasRecargaMovilService>(
                () => HttpClientHelper.CreateClient<ITarjetasRecargaMovilService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IAgendaMovilService>(() => HttpClientHelper.CreateClient<IAgendaMovilService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IReglasOperatividadClienteService>(() => HttpClientHelper.CreateClient<IReglasOperatividadClienteService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IContratosFamiliaService>(() => HttpClientHelper.CreateClient<IContratosFamiliaService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IEuro6000PlusService>(() => HttpClientHelper.CreateClient<IEuro6000PlusService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ISegurosDecesosService>(() => HttpClientHelper.CreateClient<ISegurosDecesosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ISegurosDentalService>(() => HttpClientHelper.CreateClient<ISegurosDentalService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ICarterasFondosService>(() => HttpClientHelper.CreateClient<ICarterasFondosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ISegurosAutoService>(() => HttpClientHelper.CreateClient<ISegurosAutoService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ITarjetasDocumentosService>(() => HttpClientHelper.CreateClient<ITarjetasDocumentosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IOnBoardingIberService>(
               () => HttpClientHelper.CreateClient<IOnBoardingIberService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IAdobeAnalyticsJaltatixService>(
                () => HttpClientHelper.CreateClient<IAdobeAnalyticsJaltatixService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IVideosTutorialesService>(
              () => HttpClientHelper.CreateClient<IVideosTutorialesService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IOperacionesDestacadasService>(
                () => HttpClientHelper.CreateClient<IOperacionesDestacadasService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IDomiciliacionesConsultaService>(
              () => HttpClientHelper.CreateClient<IDomiciliacionesConsultaService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IDomiciliacionesModificarService>(
             () => HttpClientHelper.CreateClient<IDomiciliacionesModificarService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IDomiciliacionesCancelarService>(
              () => HttpClientHelper.CreateClient<IDomiciliacionesCancelarService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IDatosPersonalesDocumentosService>(
               () => HttpClientHelper.CreateClient<IDatosPersonalesDocumentosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IConsultaLeasingService>(
              () => HttpClientHelper.CreateClient<IConsultaLeasingService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IConsultaRentingService>(
              () => HttpClientHelper.CreateClient<IConsultaRentingService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IDomiciliacionesRecibosPagadosService>(
              () => HttpClientHelper.CreateClient<IDomiciliacionesRecibosPagadosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IConsentimientoATGSSService>(
              () => HttpClientHelper.CreateClient<IConsentimientoATGSSService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IPerfilUsuarioService>(
              () => HttpClientHelper.CreateClient<IPerfilUsuarioService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IDepositosService>(
              () => HttpClientHelper.CreateClient<IDepositosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IAltaCuentasService>(
                () => HttpClientHelper.CreateClient<IAltaCuentasService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IBizumComunService>(
                () => HttpClientHelper.CreateClient<IBizumComunService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IGestionUsuarioCecaService>(
                () => HttpClientHelper.CreateClient<IGestionUsuarioCecaService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IBizumEntreParticularesService>(
                () => HttpClientHelper.CreateClient<IBizumEntreParticularesService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IBizumIdService>(
                () => HttpClientHelper.CreateClient<IBizumIdService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IPagoComercioOnlineService>(
               () => HttpClientHelper.CreateClient<IPagoComercioOnlineService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IGestionSuscripcionPagosDirectosService>(
                () => HttpClientHelper.CreateClient<IGestionSuscripcionPagosDirectosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IConfiguracionBizumService>(
                () => HttpClientHelper.CreateClient<IConfiguracionBizumService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IContratosFamiliaBizumService>(
                () => HttpClientHelper.CreateClient<IContratosFamiliaBizumService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IFraudeBizumService>(
                () => HttpClientHelper.CreateClient<IFraudeBizumService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IBlanqueoCapitalesService>(
                () => HttpClientHelper.CreateClient<IBlanqueoCapitalesService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IContactosFrecuentesBizumService>(
                () => HttpClientHelper.CreateClient<IContactosFrecuentesBizumService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IChequesPagaresService>(
                () => HttpClientHelper.CreateClient<IChequesPagaresService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ICuentasPostFinanciacionService>(
                () => HttpClientHelper.CreateClient<ICuentasPostFinanciacionService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ICuentasPreFinanciacionService>(
                () => HttpClientHelper.CreateClient<ICuentasPreFinanciacionService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IFicherosService>(
                () => HttpClientHelper.CreateClient<IFicherosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IConfirmingConsultaParaFinancierasService>(
                () => HttpClientHelper.CreateClient<IConfirmingConsultaParaFinancierasService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IConfirmingConsultaProveedoresService>(
                () => HttpClientHelper.CreateClient<IConfirmingConsultaProveedoresService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ICertificadoSaldoEmpresasAuditoriaService>(
                () => HttpClientHelper.CreateClient<ICertificadoSaldoEmpresasAuditoriaService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IConsultaComexService>(
               () => HttpClientHelper.CreateClient<IConsultaComexService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IFactoringService>(
               () => HttpClientHelper.CreateClient<IFactoringService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<ITarjetasCancelarFinanciacionService>(
              () => HttpClientHelper.CreateClient<ITarjetasCancelarFinanciacionService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IConsentimientosService>(
              () => HttpClientHelper.CreateClient<IConsentimientosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IPfmService>(
               () => HttpClientHelper.CreateClient<IPfmService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IOficinasService>(
              () => HttpClientHelper.CreateClient<IOficinasService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IDomiciliacionesRecibosService>(
              () => HttpClientHelper.CreateClient<IDomiciliacionesRecibosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IDomiciliacionesConfigurarAutorizacionService>(
              () => HttpClientHelper.CreateClient<IDomiciliacionesConfigurarAutorizacionService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IControlDispositivosService>(
              () => HttpClientHelper.CreateClient<IControlDispositivosService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IIdentidadCookieService>(
               () => HttpClientHelper.CreateIdentidadClient<IIdentidadCookieService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IPrestamosItsService>(
               () => HttpClientHelper.CreateClient<IPrestamosItsService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            Mvx.IoCProvider.RegisterType<IOpinatorService>(
                () => HttpClientHelper.CreateClient<IOpinatorService>(Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>()));

            //Demo Activo?
            ApiSettings.ModoDemoActivo = false;

            WebApiBaseService.Handler = Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>();
        }

        private void InitializeText()
        {
            var builder = new TextProviderBuilder();
            Mvx.IoCProvider.RegisterSingleton<IMvxTextProviderBuilder>(builder);
            Mvx.IoCProvider.RegisterSingleton(builder.TextProvider);
        }

        private void InitializeNavigation()
        {
            var viewModelLoader = new MvxViewModelLoader(this);
            var navigationService = new MvxNavigationServiceCustom(viewModelLoader, Mvx.IoCProvider.Resolve<IMvxViewDispatcher>(), Mvx.IoCProvider);
            Mvx.IoCProvider.RegisterSingleton<IMvxNavigationServiceCustom>(navigationService);
        }

        private static void InitializeApiHeaders()
        {
            var notificationDevice = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();

            var deviceInfo = Mvx.IoCProvider.Resolve<IDeviceInfoService>();
            var dispositivo = deviceInfo.TipoDispositivo();

            AppId = "TorteZa";

            Mvx.IoCProvider.Resolve<IJaltatixSessionHandler>().SetAppHeaders(new HeaderModel
            {
                Entidad = "2085",
                Canal = "MOV",
                Dispositivo = Enum.GetName(typeof(TipoDispositivo), dispositivo),
                Idioma = Language,
                AppID = AppId,
                Version = VersionTracking.CurrentVersion,
                IdDispositivo = notificationDevice.GetDeviceId(),
            });


            ApiSettings.CancelTokenSource = new CancellationTokenSource();
        }

        /// <summary>
        /// Tarea que se encarga de eliminar la información descargada 
        /// </summary>
        private void CleanDataInCaseNewVersion()
        {

            try
            {
#if !DEBUG
                if (VersionTracking.IsFirstLaunchForCurrentBuild)
                {
                  
                    var userManager = Mvx.IoCProvider.Resolve<IUserManager>();
                    var _configManager = Mvx.IoCProvider.Resolve<IConfiguracionManager>();
                    var secureStorage = Mvx.IoCProvider.Resolve<ISecureStorageService>();
                    var fileService = Mvx.IoCProvider.Resolve<IFileService>();
                    try
                    {
                        userManager.GetUser();

                        string remeberUserName = App.RememberUser.UserName;

                        _configManager.DeleteAppData(true);

                        if (VersionTracking.CurrentVersion == "2.60.0")
                        {
                            userManager.ForgetUser();
                            secureStorage.DeleteUser(remeberUserName);
                            fileService.DeletePrivateData();
                        }
                    }
                    catch
                    {
                        _configManager.DeleteAppData(true);
                        userManager.ForgetUser();
                    }
                }
#endif
            }
            catch (Exception e)
            {
                var msg = e.Message;
            }
        }

        public static void InitServiciosEntornoReal()
        {
            typeof(App).GetTypeInfo().Assembly.CreatableTypes().EndingWith("Service").AsInterfaces().RegisterAsLazySingleton();
            InitServices();
            InitializeApiHeaders();
        }

        public static void InitServiciosEntornoDemo()
        {
            typeof(UserServiceDemo).GetTypeInfo().Assembly.CreatableTypes().EndingWith("ServiceDemo").AsInterfaces().RegisterAsLazySingleton();

            InitServicesDemo();

            InitializeApiHeaders();
        }


        /// <summary>
        /// Registramos los servicios y managers
        /// </summary>
        private static void InitServicesDemo()
        {
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IUserService, UserServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IConfigService, ConfigServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IOficinasService, OficinasServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IErrorService, ErrorServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPushNotificationService, PushNotificationServiceDemo>();

            #region jaltatix

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IOnBoardingService, OnBoardingServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMuroService, MuroServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISgvService, SgvServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISgvDocumentService, SgvDocumentServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPerfilService, PerfilServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITarjetasOperatoriaService, TarjetasOperatoriaServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITarjetasInformacionService, TarjetasInformacionServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISegurosSaludService, SegurosSaludServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IScaService, ScaServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPrestamosIberService, PrestamosIberServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IUsuarioService, UsuarioServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IConfiguracionService, ConfiguracionServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IContratosService, ContratosServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAuditoriaEventoService, AuditoriaEventoServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IUtilsService, UtilsServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ILogoutService, LogoutServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICuentasMovimientosService, CuentasMovimientosServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IRefreshService, RefreshServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITarjetasMovimientosService, TarjetasMovimientosServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IBeltelinMovimientosService, BeltelinMovimientosServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPushNotificationService, PushNotificationServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IFirmaService, FirmaServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISegurosSaludCuadroMedicoService, SegurosSaludCuadroMedicoServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICorreosCashService, CorreosCashServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IContratosService, ContratosServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITransferenciasService, TransferenciasServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITransferenciasPeriodicasJaltatixService, TransferenciasPeriodicasJaltatixServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITraspasosService, TraspasosServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICuentasJaltatixService, CuentasJaltatixServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISegurosCuadroDentalService, SegurosCuadroDentalServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITalleresService, TalleresServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISegurosIberService, SegurosIberServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPlanesConsultaService, PlanesConsultaServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IFondosJaltatixService, FondosJaltatixServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPlanesOperacionesService, PlanesOperacionesServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPlanesEmpleoAportacionService, PlanesEmpleoAportacionServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPlanesEmpleoAnulacionAportacionService, PlanesEmpleoAnulacionAportacionServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPlanesEmpleoConsultasService, PlanesEmpleoConsultasServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGdprService, GdprServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGdprPseService, GdprPseServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IProductosService, ProductosServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPosicionGlobalService, PosicionGlobalServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICuentasIberService, CuentasIberServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICorrespondenciaService, CorrespondenciaServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMifidService, MifidServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAmortizacionPrestamosService, AmortizacionPrestamosServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IInsurbotService, InsurbotServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMultifirmasService, MultifirmasServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAltaCuentaFondoService, AltaCuentaFondoServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAltaCuentaValoresService, AltaCuentaValoresServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICarruselNovedadeService, CarruselNovedadeServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISimuladoresService, SImuladoresServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAltaCuentasMetasService, AltaCuentasMetasServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IOperativasMetasService, OperativasMetasServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IConsultasMetasService, ConsultasMetasServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAltaCuentaConTuCasaService, AltaCuentaConTuCasaServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISegurosVidaService, SegurosVidaServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISegurosDocumentosService, SegurosDocumentosServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITarjetasTraspasosService, TarjetasTraspasosServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITarjetasFinanciacionService, TarjetasFinanciacionServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IImpuestosService, ImpuestosServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICertificadosCuentaService, CertificadosCuentaServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDocumentosService, DocumentosServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IConsultasSegurosAutoService, ConsultasSegurosAutoServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IConsultasSegurosHogarService, ConsultasSegurosHogarServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IConsultasSegurosSaludService, ConsultasSegurosSaludServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IConsultasPrestamosService, ConsultasPrestamosServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISegurosHogarService, SegurosHogarServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISegurosPrecotizadosService, SegurosPrecotizadosServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITarjetasRecargaMovilService, TarjetasRecargaMovilServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAgendaMovilService, AgendaMovilServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IReglasOperatividadClienteService, ReglasOperatividadClienteServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IContratosFamiliaService, ContratosFamiliaServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IEuro6000PlusService, Euro6000PlusServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISegurosDecesosService, SegurosDecesosServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISegurosDentalService, SegurosDentalServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISegurosAutoService, SegurosAutoServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDomiciliacionesConsultaService, DomiciliacionesConsultaServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDomiciliacionesModificarService, DomiciliacionesModificarServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDomiciliacionesCancelarService, DomiciliacionesCancelarServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICarterasFondosService, CarterasFondosServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITarjetasDocumentosService, TarjetasDocumentosServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IOnBoardingIberService, OnBoardingIberServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAdobeAnalyticsJaltatixService, AdobeAnalyticsJaltatixServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IVideosTutorialesService, VideosTutorialesServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IOperacionesDestacadasService, OperacionesDestacadasServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDatosPersonalesDocumentosService, DatosPersonalesDocumentosServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IConsultaLeasingService, ConsultaLeasingServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IConsultaRentingService, ConsultaRentingServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDomiciliacionesRecibosPagadosService, DomiciliacionesRecibosPagadosServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IOidcIdentityService, OidcIdentityServiceDemo>();

            #region JaltatixSessionService

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IJaltatixSessionService, JaltatixSessionServiceDemo>();

            #endregion

            #region ConsentimientoATGSS

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IConsentimientoATGSSService, ConsentimientoATGSSServiceDemo>();

            #endregion

            #region Perfil Usuario

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPerfilUsuarioService, PerfilUsuarioServiceDemo>();

            #endregion

            #region Contratacion 

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITarjetasContratacionService, TarjetasContratacionServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDepositosService, DepositosServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAltaCuentasService, AltaCuentasServiceDemo>();

            #endregion

            #region Bizum

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IBizumComunService, BizumComunServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGestionUsuarioCecaService, GestionUsuarioCecaServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IBizumEntreParticularesService, BizumEntreParticularesServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IBizumIdService, BizumIdServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPagoComercioOnlineService, PagoComercioOnlineServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGestionSuscripcionPagosDirectosService, GestionSuscripcionPagosDirectosServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IConfiguracionBizumService, ConfiguracionBizumServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IContratosFamiliaBizumService, ContratosFamiliaBizumServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IBlanqueoCapitalesService, BlanqueoCapitalesServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IContactosFrecuentesBizumService, ContactosFrecuentesBizumServiceDemo>();           

            #endregion

            #region cuentas

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IChequesPagaresService, ChequesPagaresServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICuentasPostFinanciacionService, CuentasPostFinanciacionServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICuentasPreFinanciacionService, CuentasPreFinanciacionServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IFicherosService, FicherosServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IConfirmingConsultaParaFinancierasService, ConfirmingConsultaParaFinancierasServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IConfirmingConsultaProveedoresService, ConfirmingConsultaProveedoresServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICertificadoSaldoEmpresasAuditoriaService, CertificadoSaldoEmpresasAuditoriaServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IConsultaComexService, ConsultaComexServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IFactoringService, FactoringServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITarjetasCancelarFinanciacionService, TarjetasCancelarFinanciacionServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IConsentimientosService, ConsentimientosServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IIdentidadCookieService, IdentidadCookieServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IOficinasService, OficinasServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDomiciliacionesRecibosService, DomiciliacionesRecibosServiceDemo>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDomiciliacionesConfigurarAutorizacionService, DomiciliacionesConfigurarAutorizacionServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IControlDispositivosService, ControlDispositivosServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPrestamosItsService, PrestamosItsServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IOpinatorService, OpinatorServiceDemo>();

            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPfmService, PfmServiceDemo>();


            ApiSettings.ModoDemoActivo = true;

            #endregion

            #endregion
        }
    }
}
