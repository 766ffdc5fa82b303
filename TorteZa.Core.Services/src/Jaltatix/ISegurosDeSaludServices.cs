/*
 * Declares the Refit client for the health insurance API, covering valuation forms,
 * pre-contracting listings, policy and request queries, pre-contract viewing and signing,
 * professional directories, employee and permission updates, simulations, quotes,
 * responsible-party changes and operation registration. Each method maps to one GET or POST route,
 * and Refit deserialises the reply into the declared type. Methods differ in the static header
 * constant they send: SegurosNamespace, EXTERNOS, PROVIDERSALUD or PROVIDER, and
 * listadoEnfermedades sends none. Three listing calls return Task<object>, leaving callers to
 * interpret the untyped result.
 */
using Talvotix.Core.Models.Kavak;
using Talvotix.Core.Models.Salud;
using CuadroModel = Talvotix.Core.Models.Salud;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Valoracion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Newtonsoft.Json;
using Refit;
using System;
using System.Threading.Tasks;
using System.Net.Http;
using TorteZa.Core.Helpers;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface ISegurosDeSaludServices
    {
        /// <summary>
        /// The valuation calls and the customer lookup use the SegurosNamespace header set rather
        /// than EXTERNOS.
        /// </summary>
        [Post("/seguros/salud/valoracion/benefactor")]
        [Headers(Constants.SegurosNamespace)]
        Task<ObtenerFormularioValoracionResponse> ObtenerFormularioValoracion(ObtenerFormularioValoracionRequest request);

        [Post("/seguros/salud/valoracion/valorar")]
        [Headers(Constants.SegurosNamespace)]
        Task<ObtenerValoracionResponse> ObtenerValoracion(ObtenerValoracionRequest request);

        /// <summary>
        /// Takes no arguments, so the customer queried is not named in the call itself.
        /// </summary>
        [Get("/seguros/salud/valoracion/user")]
        [Headers(Constants.SegurosNamespace)]
        Task<ConsultarClienteWSResponse> ConsultarClienteWS();

        /// <summary>
        /// Returning object means no typed model is bound; callers must inspect the deserialised
        /// value themselves.
        /// </summary>
        [Get("/seguros/salud/precontratacion/listado/compania")]
        [Headers(Constants.SegurosNamespace)]
        Task<object> listadoCompanias();

        /// <summary>
        /// kam is not in the route, so on this GET Refit appends it as a query-string parameter,
        /// for example ?kam=value.
        /// </summary>
        [Get("/seguros/salud/precontratacion/listado/producto")]
        [Headers(Constants.SegurosNamespace)]
        Task<object> listadoProductosCompañia(string kam);

        /// <summary>
        /// The only method here without a [Headers] attribute, so none of the static header
        /// constants are added to it.
        /// </summary>
        [Get("/seguros/salud/precontratacion/listado/enfermedades")]
        Task<object> listadoEnfermedades();

        /// <summary>
        /// A POST with no parameters, so the request carries no content; the token comes back
        /// inside ExpertBPMResponse.
        /// </summary>
        [Post("/seguros/salud/informacion/debengineering")]
        [Headers(Constants.EXTERNOS)]
        Task<ExpertBPMResponse> ObtenerToken();

        [Post("/seguros/salud/get-lista-mis-solicitudes")]
        [Headers(Constants.EXTERNOS)]
        Task<RespuestaSolicitudesDEBEngineering> consultaMisOpertaciones(MisOperacionesRequest request);

        [Post("/seguros/salud/proyectos/tramitar")]
        [Headers(Constants.EXTERNOS)]
        Task<RespuestaInicioDebEngineering> iniciarFDebEngineering(RequestInicioDebEngineering request);

        [Post("/seguros/salud/informacion/precontrato/validaciondebengineering")]
        [Headers(Constants.EXTERNOS)]
        Task<RespuestaPrecontratoDEBEng> verPrecontrato(RequestPrecontratoDEBEng request);

        [Post("/seguros/salud/informacion/precontrato/firmardebengineering")]
        [Headers(Constants.EXTERNOS)]
        Task<RespuestaFirmaPrecontratoDEBEng> firmarPrecontrato(FirmarPrecontratoRequest request);

        [Post("/seguros/salud/informacion/poliza/detalledebengineering")]
        [Headers(Constants.EXTERNOS)]
        Task<ObtenerDetallePolizaResponse> obtenerInformacionPoliza(ObtenerDetallePolizaRequest request);

        [Post("/seguros/salud/informacion/poliza/polizasdebengineering")]
        [Headers(Constants.EXTERNOS)]
        Task<ObtenerPolizaResponse> obtenerListadoPolizas(ObtenerPolizaRequest request);

        /// <summary>
        /// The only route here outside /seguros, though it is still resolved against the client's
        /// base address.
        /// </summary>
        [Get("/expert/apiarquitectura/apidic/diccionarioempresas")]
        [Headers(Constants.EXTERNOS)]
        Task<CompaniasExpert> diccionarioEmpresas();

        [Post("/seguros/salud/informacion/profesionalessaltqualitas")]
        [Headers(Constants.EXTERNOS)]
        Task<ProfesionalesSaltQ> profesionaleSaltQ(ProfesionalesSaltQRequest request);

        [Post("/seguros/salud/informacion/profesionaleswellcare")]
        [Headers(Constants.EXTERNOS)]
        Task<ProfesionalesWellCare> profesionalesWellCare(ProfesionalesWellCareRequest request);

        [Post("/seguros/salud/informacion/visionado/actualizaempleado")]
        [Headers(Constants.EXTERNOS)]
        Task<RespuestaActualizaEmpleado> actualizarEmpleado(RequestActualizaEmpleado request);

        [Post("/seguros/salud/informacion/visionado/permisopolizavida")]
        [Headers(Constants.EXTERNOS)]
        Task<RespuestaACtualizaPersmisoPoliza> actualizarPermisos(RequestActualizaPermisoPoliza request);

        /// <summary>
        /// The two simulation-start and questionnaire calls send the PROVIDERSALUD headers, unlike
        /// obtenerSimulacionSalud below.
        /// </summary>
        [Post("/seguros/salud/contratacion/simulacion/iniciaroperacion")]
        [Headers(Constants.PROVIDERSALUD)]
        Task<IniciarOperacionResponse> iniciarSimulacion(IniciarOperacionSegurosRequest request);

        /// <summary>
        /// None of the three arguments appear in the route, so Refit sends idOperacion,
        /// idMetodologia and idCuestionarioModelo as query-string parameters.
        /// </summary>
        [Get("/seguros/salud/contratacion/simulacion/obtenercuestionariosalud")]
        [Headers(Constants.PROVIDERSALUD)]
        Task<ObtenerCuestionarioSaludResponse> obtenerCuestionarioSalud(Guid idOperacion, string idMetodologia, Guid idCuestionarioModelo);

        /// <summary>
        /// idOperacion travels as a query-string value, not a path segment as in the car insurance
        /// client.
        /// </summary>
        [Get("/seguros/salud/contratacion/simulacion-salud")]
        [Headers(Constants.EXTERNOS)]
        Task<ObtenerSimulacionSaludResponse> obtenerSimulacionSalud(Guid idOperacion);

        /// <summary>
        /// The Kavak quote posts to the simulation/debengineering route and returns its own
        /// response type.
        /// </summary>
        [Post("/seguros/salud/informacion/simulacion/debengineering")]
        [Headers(Constants.EXTERNOS)]
        Task<GetCotizacionKavakResponse> GetCotizacionKavak(GetCotizacionKavakRequest request);

        /// <summary>
        /// Rent quotes use request and response DTO types distinct from the Kavak quote.
        /// </summary>
        [Post("/seguros/salud/informacion/cotizacion/renta")]
        [Headers(Constants.EXTERNOS)]
        Task<RentaSDEBResponseDto> GetCotizacionRenta(RentaSDEBRequestBodyDto request);

        [Post("/seguros/salud/responsables/modificar")]
        [Headers(Constants.EXTERNOS)]
        Task<ModificarResponsablesResponse> ModificarResponsables(ModificarResponsablesRequest request);

        /// <summary>
        /// The only method sending the Constants.PROVIDER headers.
        /// </summary>
        [Post("/seguros/salud/informacion/registrar")]
        [Headers(Constants.PROVIDER)]
        Task<ControlOperacionesPostResponse> RegistrarEntidad(ControlOperacionesPostRequest request);

        [Post("/seguros/salud/contratacion/limitar-precio-minimo")]
        [Headers(Constants.EXTERNOS)]
        Task<LimitarPrecioMinimoResponse> limitarPrecioMinimo(LimitarPrecioMinimoRequest request);

    }

}
