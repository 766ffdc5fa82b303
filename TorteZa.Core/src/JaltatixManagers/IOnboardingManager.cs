using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding;
using TorteZa.Core.Models;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.JaltatixManagers;

/// <summary>
/// Contract for customer onboarding, in two stages. Pre-contract covers personal data, SMS
/// validation, external identity recognition, address, branch, employment and promo code. Customer
/// registration covers catalogues, document signing and key creation. The member comments describe
/// the expected order of these steps.
/// </summary>
public interface IOnboardingManager
{
        #region PRECONTRATACION

        /// <summary>
        /// Información del estado del proceso, y datos previos.
        /// </summary>
        Task<EstadoOnboarding> GetEstado();

        /// <summary>
        /// Consulta si existe un proceso previo cancelado, para lanzar la Operación de Cancelación y resetear el proceso, descartando que los datos que tengamos de un proceso previo se estén mostrando en los formularios.
        /// </summary>
        Task<bool> ProcesoPendiente();

        /// <summary>
        /// Cancelar el proceso, para poder recuperar los valores que haya en bbdd a la hora de iniciar uno nuevo.
        /// </summary>
        Task CancelarProceso();

        /// <summary>
        /// Obtener el HTML de la información comercial.
        /// </summary>
        Task<string> InformacionComercial();

        /// <summary>
        /// Obtener el HTML de Información del Proceso.
        /// </summary>
        Task<string> InformacionProceso();

        /// <summary>
        /// Obtener la URL para leer los T&C.
        /// </summary>
        /// <param name="esCliente">Indica si el cliente es nuevo o existe actualmente en Talvotix en la lectura de la URL a usar para los términos y condiciones</param>
        Task<string> TerminosYCondiciones(bool esCliente);

        /// <summary>
        /// Enviar los datos para que pueda terminar el proceso de onboarding.
        /// </summary>
        Task EnviarDatosClienteExistente(string alias, string telefono, string email, string numDocumento);

        /// <summary>
        /// Creamos un proceso de onboarding en el mobile banking, cuando empezamos a rellenar los datos personales de una persona que no es cliente de Talvotix o del cliente si es que ya lo es.
        /// </summary>
        Task CrearProceso(string alias, string telefonoMovil, string email, string numDocumento);

        /// <summary>
        /// Solicitar envío de código mediante SMS para poder validar el proceso de onboarding y poder continuar.
        /// </summary>
        Task TusDatosSolicitarClaveSMS();

        /// <summary>
        /// Validar el código enviado por SMS cuando se solicitó, y en caso afirmativo terminar el proceso de validación de los datos personales para permitir continuar con el proceso de onboarding.
        /// </summary>
        Task<bool> TusDatosValidarClaveSMS(string claveSMS);

        /// <summary>
        /// Obtener los datos para iniciar el servicio de reconocimiento para poder continuar con el proceso de onboarding.
        /// </summary>
        Task<CredencialesServicioExternoReconocimiento> IniciarProcesoReconocimiento();

        /// <summary>
        /// Avisar que el reconocimiento ha finalizado, para poder obtener el resultado.
        /// </summary>
        Task IndicarProcesoReconocimientoFinalizado();

        /// <summary>
        /// Obtener los datos que hemos recopilado del Servicio externo, para poder continuar con el proceso de onboarding.
        /// </summary>
        Task GetDatosReconocimientoServicioExterno();

        /// <summary>
        /// Confirmar los datos que se han recopilado en el servicio-externo externo de reconocimiento.
        /// </summary>
        Task ConfirmarDatosPersonalesServicioReconocimientoExterno(string nombre, string apellidos, string paisNacimientoCodigo);

        /// <summary>
        /// Confirmar los datos de dirección domiciliaria y en caso de que viva en el domicilio habitual que también envíe los datos de ese domicilio.
        /// </summary>
        Task ConfirmarDomicilioServicioReconocimientoExterno(EstadoOnboarding.DatosDomicilio dni, EstadoOnboarding.DatosDomicilio actual, bool esDomicilioHabitual);

        /// <summary>
        /// Obtener las oficinas más cercanas.
        /// </summary>
        Task<IEnumerable<Oficina>> GetOficinasMasCercanas();

        /// <summary>
        /// Obtener las oficinas más cercanas a unas coordenadas pasadas por parámetro.
        /// </summary>
        Task<IEnumerable<Oficina>> GetOficinasMasCercanas(double latitud, double longitud);

        /// <summary>
        /// Confirmar la oficina principal que se haya seleccionado.
        /// </summary>
        Task ConfirmarOficinaPrincipal(Oficina oficina);

        /// <summary>
        /// Enviar los datos laborales para que se recopilen.
        /// </summary>
        Task ActualizarDatosLaborales(EstadoOnboarding.DatosLaborales misDatosLaborales);

        /// <summary>
        /// Obtener el vídeo promocional.
        /// </summary>
        Task<string> VideoPromocional();
        
        /// <summary>
        /// Obtener la url del video
        /// </summary>
        Task<string> VideoPromocionalNuevaApp ();

        /// <summary>
        /// Validar un código promoocional.
        /// </summary>
        Task<bool?> ValidarCodigoPromocional(string codigoPromocional);

        /// <summary>
        /// Confirmar que queremos guardar el código promocional introducido.
        /// </summary>
        Task ConfirmarCodigoPromocional(string codigoPromocional);

        /// <summary>
        /// Obtener la URL para ver las promociones de Talvotix.
        /// </summary>
        Task<string> UrlPromocionesTalvotix();

        #endregion

        #region ALTA CLIENTE

        /// <summary>
        /// These catalogue dictionaries are synchronous properties, so they must be loaded before
        /// the registration screens read them.
        /// </summary>
        IDictionary<int, string> TiposActividad { get; }

        IDictionary<int, string> SectoresActividad { get; }

        IDictionary<int, string> IngresosAnuales { get; }

        IDictionary<int, string> ActividadesIngresos { get; }

        IDictionary<int, string> ProcedenciasIngresos { get; }

        IDictionary<int, string> Provincias { get; }

        IDictionary<int, string> Paises { get; }

        /// <summary>
        /// GetSubsectoresActividad returns string keys, while the other catalogues use int keys.
        /// </summary>
        Task<IDictionary<int, string>> GetActividadesProfesionales(int tipoActividad);

        Task<IDictionary<string, string>> GetSubsectoresActividad(int sectorActividad);

        /// <summary>
        /// AltaClienteProcesado reports whether ProcesarAltaCliente has already run, so that
        /// registration is not repeated.
        /// </summary>
        Task<bool> AltaClienteProcesado();

        Task ProcesarAltaCliente();

        Task FirmarDocumentacionDeclaracionDatos(bool altaCompleta);

        Task FirmarDocumentacionPrecontractuales();

        Task DocumentacionSolicitarClaveSms();

        Task<bool> DocumentacionEnviarClaveSms(string clave);

        Task<DocumentoOnBoardingViewModel> GetDocumentoDeclaracionDatos();

        Task<IEnumerable<DocumentoOnBoardingViewModel>> GetDocumentosPrecontractuales();

        Task<IEnumerable<DocumentoOnBoardingViewModel>> GetDocumentosContratos();

        /// <summary>
        /// The process id in this response is passed as idprocesosca to
        /// ValidarClaveSmsCreacionClaves, together with the new user and signing keys.
        /// </summary>
        Task<OnboardingIniciarCambioClaveAccesoFirmaResponse> SolicitarClaveSmsCreacionClaves();

        Task<bool> ValidarClaveSmsCreacionClaves(string idprocesosca, string claveUsuario, string claveFirma, string claveSms);

        Task FinalizarProcesoOnboarding();

        #endregion
}
