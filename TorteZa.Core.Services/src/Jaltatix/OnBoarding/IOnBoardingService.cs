/*
 * Declares a Refit HTTP client for the onboarding API. Each method maps to one route under
 * /api/Onboarding and sends its request object either as a serialized body ([Body]) or as
 * query-string values ([Query]). The reply is deserialized into the declared response type, and a
 * non-success status surfaces as a Refit ApiException. 19 of the 29 methods return the same
 * process-state response, so callers can read the process status after almost every step. The
 * interface itself does not enforce any order among the steps; each call is an independent HTTP
 * request.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Onboarding;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.OnBoarding
{
    /// <summary>
    /// Refit adds this static header to every request made through any method of this interface, so
    /// removing or changing it affects all onboarding calls at once.
    /// </summary>
    [Headers("Anonymous: true")]
    public interface IOnBoardingService
    {
        #region FLUJO ACTUALIZAR DATOS LABORALES ONBOARDING

        [Post("/api/Onboarding/ActualizarDatosLaborales")]
        Task<OnboardingEstadoProcesoResponse> ActualizarDatosLaborales([Body] OnboardingActualizarDatosLaboralesRequest request);

        #endregion


        #region FLUJO ALTA CLIENTE ONBOARDING

        [Post("/api/Onboarding/AltaCliente")]
        Task<OnboardingEstadoProcesoResponse> AltaCliente([Body] OnboardingAltaClienteRequest request);

        #endregion


        #region FLUJO OBTENER DATOS MAESTROS ONBOARDING

        /// <summary>
        /// Takes no arguments, so the call is a bare GET with no query string or body.
        /// </summary>
        [Get("/api/Onboarding/DatosMaestros")]
        Task<OnboardingObtenerDatosMaestrosResponse> ObtenerDatosMaestros();

        /// <summary>
        /// With [Query] on a complex object, Refit flattens the object's public properties into
        /// query-string key/value pairs instead of sending a body.
        /// </summary>
        [Get("/api/Onboarding/DatosMaestros/ActividadProfesional")]
        Task<OnboardingDtoMaestrosActividadProfesionalResponse> DatosMaestrosActividadProfesional([Query] OnboardingDtoMaestrosActividadProfesionalRequest request);

        [Get("/api/Onboarding/DatosMaestros/SubSectorActividad")]
        Task<OnboardingDtoMaestrosSubSectorActividadResponse> ObtenerDatosMaestrosSubSectorActividad([Query] OnboardingDtoMaestrosSubSectorActividadRequest request);

        #endregion


        #region FLUJO ONBOARDING

        [Post("/api/Onboarding/Crear")]
        Task<OnboardingEstadoProcesoResponse> CrearProcesOnboarding([Body] OnboardingCrearProcesoRequest request);

        [Post("/api/Onboarding/EnvioDatosCliente")]
        Task<OnboardingEnvioDatosClienteResponse> EnviarDatosCliente([Body] OnboardingEnvioDatosClienteRequest request);

        /// <summary>
        /// This DELETE sends its request as query-string values rather than a body. Every field the
        /// server needs must therefore be a property that Refit can render into the URL.
        /// </summary>
        [Delete("/api/Onboarding/Cancelar")]
        Task<OnboardingEstadoProcesoResponse> CancelarProceso([Query] OnboardingCancelarProcesoRequest request);

        [Post("/api/Onboarding/ConfirmarDomicilio")]
        Task<OnboardingEstadoProcesoResponse> ConfirmarDomicilio([Body] OnboardingConfirmarDomicilioRequest request);

        [Post("/api/Onboarding/ConfirmarOficinaMasCercana")]
        Task<OnboardingEstadoProcesoResponse> ConfirmarOficinaMasCercana([Body] OnboardingConfirmarOficinaMasCercanaRequest request);

        [Post("/api/Onboarding/ConfirmarPromocion")]
        Task<OnboardingEstadoProcesoResponse> ConfirmarPromocion([Body] OnboardingConfirmarPromocionRequest request);

        [Post("/api/Onboarding/ConfirmarOcr")]
        Task<OnboardingEstadoProcesoResponse> ConfirmarInformacionOcrCliente([Body] OnboardingConfirmarInformacionOcrRequest request);

        /// <summary>
        /// SMS requests and validations come in pairs per route prefix (tusdatos here, documentos
        /// below). Each has its own request type, so the compiler prevents mixing the two pairs up.
        /// </summary>
        [Post("/api/Onboarding/tusdatos/solicitarSms")]
        Task<OnboardingEstadoProcesoResponse> SolicitarSmsTusDatos([Body] OnboardingDatosSolicitarSmsRequest request);

        [Post("/api/Onboarding/tusdatos/validarSms")]
        Task<OnboardingEstadoProcesoResponse> ValidarSmsTusDatos([Body] OnboardingDatosValidarSmsRequest request);

        [Post("/api/Onboarding/documentos/solicitarSms")]
        Task<OnboardingEstadoProcesoResponse> SolicitarSmsDocumentos([Body] OnboardingDocumentosSolicitarSmsRequest request);

        [Post("/api/Onboarding/documentos/validarSms")]
        Task<OnboardingEstadoProcesoResponse> ValidarSmsDocumentos([Body] OnboardingDocumentosValidarSmsRequest request);

        [Post("/api/Onboarding/finalizarproceso")]
        Task<OnboardingEstadoProcesoResponse> FinalizarProceso([Body] OnboardingFinalizarProcesoRequest request);

        [Post("/api/Onboarding/iniciarReconocimiento")]
        Task<OnboardingEstadoProcesoResponse> IniciarReconocimiento([Body] OnboardingInicioReconocimientoRequest request);

        [Post("/api/Onboarding/finReconocimiento")]
        Task<OnboardingEstadoProcesoResponse> FinalizarReconocimiento([Body] OnboardingFinReconocimientoRequest request);

        [Post("/api/Onboarding/firmarDeclaracionDatos")]
        Task<OnboardingEstadoProcesoResponse> FirmarDeclaracionDatos([Body] OnboardingFirmarDeclaracionDatosRequest request);

        [Post("/api/Onboarding/firmarDocumentosPrecontractuales")]
        Task<OnboardingEstadoProcesoResponse> FirmarDocumentosPrecontractuales([Body] OnboardingFirmarDocumentosPrecontractualesRequest request);

        /// <summary>
        /// One of the calls that returns a dedicated response type instead of the shared
        /// process-state response.
        /// </summary>
        [Post("/api/Onboarding/imprimirDocumento")]
        Task<OnboardingImprimirDocumentoResponse> ImprimirDocumento([Body] OnboardingImprimirDocumentoRequest request);

        [Post("/api/Onboarding/validarCodigoPromocional")]
        Task<OnboardingValidarCodigoPromocionalResponse> ValidarCodigoPromocional([Body] OnboardingValidarCodigoPromocionalRequest request);

        [Post("/api/Onboarding/obtenerDatosOcr")]
        Task<OnboardingEstadoProcesoResponse> ObtenerDatosOCRCliente([Body] OnboardingObtenerDatosOcrClienteRequest request);

        [Get("/api/Onboarding/InformacionComercial")]
        Task<OnboardingInformacionComercialResponse> ObtenerInformacionComercial();

        [Get("/api/Onboarding/TerminosCondiciones")]
        Task<OnboardingTerminosCondicionesResponse> ObtenerTerminosCondiciones([Query] OnboardingTerminosCondicionesRequest request);

        /// <summary>
        /// Returns the same process-state type as the step calls, so one handler can process both
        /// this lookup and the step results.
        /// </summary>
        [Get("/api/Onboarding/ProcesoPendienteOnboarding")]
        Task<OnboardingEstadoProcesoResponse> ProcesoPendienteOnboarding([Query] OnboardingProcesoPendienteRequest request);

        /// <summary>
        /// This Iniciar call and the Finalizar call below each have their own request and response
        /// types, unlike the state-returning steps.
        /// </summary>
        [Post("/api/Onboarding/iniciarCambioClaveAccesoFirma")]
        Task<OnboardingIniciarCambioClaveAccesoFirmaResponse> IniciarCambioClaveAccesoFirma([Body] OnboardingIniciarCambioClaveAccesoFirmaRequest request);

        [Post("/api/Onboarding/finalizarCambioClaveAccesoFirma")]
        Task<OnboardingFinalizarCambioClaveAccesoFirmaResponse> FinalizarCambioClaveAccesoFirma([Body] OnboardingFinalizarCambioClaveAccesoFirmaRequest request);

        #endregion
    }
}
