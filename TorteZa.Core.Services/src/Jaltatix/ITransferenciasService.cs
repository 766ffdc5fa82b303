/*
 * Declares a Refit HTTP client for the transferencias API. Refit builds the implementation at
 * runtime and turns each method into one request: the verb and route come from the attribute, path
 * placeholders are filled from same-named parameters, and [Body] arguments are serialized as the
 * request body. The methods cover validations, detail and movement queries, simulations, and the
 * SEPA, inmediatas, OMF, internacionales and anular families, each with iniciar, finalizar and
 * dejarPendiente endpoints. Every finalizar endpoint takes the shared FinalizarOperacionRequest.
 * The four channel iniciar calls share IniciarTransferenciaBaseRequest<T> and differ only in the
 * operation type.
 */
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public interface ITransferenciasService
{
    /// <summary>
    /// The IBAN is sent as a URL path segment, not in a query or body, so Refit escapes it as part
    /// of the route.
    /// </summary>
    [Get("/api/transferencias/validaciones/iban/{iban}")]
    Task<ValidarIbanResponse> ValidarIban(string iban);

    [Get("/api/transferencias/validaciones/cuenta/{cuenta}")]
    Task<ValidarCuentaResponse> ValidarCuenta(string cuenta);

    /// <returns>
    ///     <see cref="GetDetalleMovimientoTransferenciaResponse"/>
    /// </returns>
    [Get("/api/transferencias/{idOperacion}")]
    Task<GetDetalleMovimientoTransferenciaResponse> GetDetalleMovimientoTransferencia(string idOperacion);

    /// <returns>
    ///     <see cref="GetDetalleMovimientoTransferenciaAnuladaResponse"/>
    /// </returns>
    [Get("/api/transferencias/anuladas/{idOperacion}")]
    Task<GetDetalleMovimientoTransferenciaAnuladaResponse> GetDetalleMovimientoTransferenciaAnulada(string idOperacion);

    /// <summary>
    /// POST is used for this read because the filters travel in the request body.
    /// GetMovimientosAnulables returns the same response type but takes a different request.
    /// </summary>
    [Post("/api/transferencias/movimientos")]
    Task<GetMovimientosResponse> GetMovimientos([Body] GetMovimientosRequest request);

    [Post("/api/transferencias/movimientos/anulables")]
    Task<GetMovimientosResponse> GetMovimientosAnulables([Body] GetMovimientosAnulablesRequest request);

    [Post("/api/transferencias/simulaciones")]
    Task<SimulacionesResponse> GetSimulaciones([Body] SimulacionesRequest request);

    /// <summary>
    /// This uses the same route as GetSimulaciones. Only the static x-api-version: 2.0 header and
    /// the V2 request shape set it apart, so without the header the V2 body would reach the same
    /// route as the version-less call.
    /// </summary>
    [Post("/api/transferencias/simulaciones")]
    [Headers("x-api-version: 2.0")]
    Task<SimulacionesResponse> GetSimulacionesV2([Body] SimulacionesV2Request request);

    [Post("/api/transferencias/simulacionInternacional")]
    Task<SimulacionInternacionalResponse> GetSimulacionTransferenciaInternacional([Body] SimulacionInternacionalRequest request);
    
    /// <summary>
    /// This follows the same pairing as the simulation calls: the route is identical, and only the
    /// version header and the request type separate it from the version-less call.
    /// </summary>
    [Post("/api/transferencias/simulacionInternacional")]
    [Headers("x-api-version: 2.0")]
    Task<SimulacionInternacionalResponse> GetSimulacionTransferenciaInternacionalV2([Body] SimulacionInternacionalV2Request request);

    /// <summary>
    /// The generic argument fixes this channel's operation payload. The inmediatas, OMF and
    /// internacionales iniciar calls use the same wrapper with their own operation types.
    /// </summary>
    [Post("/api/transferencias/sepa/iniciar")]
    Task<TransferenciaSepaIniciarResponse> IniciarTransferenciaSepa([Body] IniciarTransferenciaBaseRequest<OperacionTransferenciaSepa> request);

    [Post("/api/transferencias/sepa/finalizar")]
    Task<FinalizarBaseTransferenciaResponse> FinalizarTransferenciaSepa([Body] FinalizarOperacionRequest request);

    /// <summary>
    /// Each channel's dejarPendiente call takes its own request and response types, unlike the
    /// finalizar calls, which all share one request type.
    /// </summary>
    [Post("/api/transferencias/sepa/dejarPendiente")]
    Task<DejarFirmaPendienteSepaResponse> DejarPendienteTransferenciaSepa([Body] DejarFirmaPendienteSepaRequest request);

    [Post("/api/transferencias/inmediatas/iniciar")]
    Task<TransferenciaInmediataIniciarResponse> IniciarTransferenciaInmediata([Body] IniciarTransferenciaBaseRequest<OperacionTransferenciaInmediata> request);

    [Post("/api/transferencias/inmediatas/finalizar")]
    Task<TransferenciaInmediataFinalizarResponse> FinalizarTransferenciaInmediata([Body] FinalizarOperacionRequest request);

    [Post("/api/transferencias/inmediatas/dejarPendiente")]
    Task<DejarPendienteTransferenciaInmediataResponse> DejarPendienteTransferenciaInmediata([Body] DejarPendienteTransferenciaInmediataRequest request);

    [Post("/api/transferencias/omf/iniciar")]
    Task<TransferenciaOmfIniciarResponse> IniciarTransferenciaOmf([Body] IniciarTransferenciaBaseRequest<OperacionTransferenciaOmf> request);

    [Post("/api/transferencias/omf/finalizar")]
    Task<FinalizarBaseTransferenciaResponse> FinalizarTransferenciaOmf([Body] FinalizarOperacionRequest request);

    [Post("/api/transferencias/omf/dejarPendiente")]
    Task<DejarPendienteTransferenciaOmfResponse> DejarPendienteTransferenciaOmf([Body] DejarPendienteTransferenciaOmfRequest request);

    [Post("/api/transferencias/internacionales/iniciar")]
    Task<TransferenciaInternacionalIniciarResponse> IniciarTransferenciaInternacional([Body] IniciarTransferenciaBaseRequest<OperacionTransferenciaInternacional> request);

    [Post("/api/transferencias/internacionales/finalizar")]
    Task<FinalizarBaseTransferenciaResponse> FinalizarTransferenciaInternacional([Body] FinalizarOperacionRequest request);

    [Post("/api/transferencias/internacionales/dejarPendiente")]
    Task<DejarPendienteTransferenciaInternacionalFirmaResponse> DejarPendienteTransferenciaInternacional([Body] DejarPendienteTransferenciaInternacionalFirmaRequest request);

    [Get("/api/transferencias/paises")]
    Task<GetPaisesResponse> GetPaises();

    [Post("/api/transferencias/anular/iniciar")]
    Task<IniciarOperacionResponse> IniciarAnularTransferencia([Body] AnularTransferenciaIniciarRequest request);

    [Post("/api/transferencias/anular/finalizar")]
    Task<AnularTransferenciaFinalizarResponse> FinalizarAnularTransferencia([Body] FinalizarOperacionRequest request);

    /// <summary>
    /// Refit formats the Guid into the path. This annulment receipt route sits under /anular,
    /// separate from the transfer receipt route below.
    /// </summary>
    [Get("/api/transferencias/anular/{idOperacion}/justificante")]
    Task<ConsultaJustificanteTransferenciaAnuladaResponse> ConsultaJustificanteTransferenciaAnulada(System.Guid idOperacion);

    [Post("/api/transferencias/anular/dejarPendiente")]
    Task<DejarPendienteAnularTransferenciaResponse> DejarPendienteAnularTransferencia([Body] DejarPendienteAnularTransferenciaRequest request);

    /// <summary>
    /// Both receipt routes take a Guid, whereas the detail lookups take the operation id as a
    /// string.
    /// </summary>
    [Get("/api/transferencias/{idTransferencia}/justificante")]
    Task<ConsultaJustificanteTransferenciaResponse> ConsultaJustificanteTransferencia(System.Guid idTransferencia);

    [Get("/api/transferencias/{idTransferencia}/justificanteDestinatario")]
    Task<ConsultaJustificanteDestinatarioTransferenciaResponse> ConsultaJustificanteDestinatarioTransferencia(System.Guid idTransferencia);

    [Post("/api/transferencias/validaciones/vop")]
    Task<ValidarVopResponse> ValidarVop([Body] ValidarVopRequest request);

    /// <summary>
    /// [Query] makes Refit flatten the request object's properties into query-string pairs, because
    /// this GET sends no body.
    /// </summary>
    [Get("/api/transferencias/propositos")]
    Task<GetPropositosResponse> GetPropositos([Query] GetPropositosRequest request);

    [Post("/api/transferencias/validaciones/validar-duplicidad")]
    Task<ValidarDuplicidadResponse> ValidarDuplicidad([Body] ValidarDuplicidadRequest request);
    
    /// <summary>
    /// AliasAs binds the parameter to the {iban} placeholder explicitly; here the parameter name
    /// and the placeholder already match.
    /// </summary>
    [Get("/api/transferencias/obtenerBic/{iban}")]
    Task<ObtenerBicResponse> ObtenerBic([AliasAs("iban")] string iban);
    
    [Post("/api/transferencias/control-blanqueo")]
    Task<ControlBlanqueoTransferenciaResponse> ControlBlanqueoTransferencia([Body] ControlBlanqueoTransferenciaRequest request);
}
