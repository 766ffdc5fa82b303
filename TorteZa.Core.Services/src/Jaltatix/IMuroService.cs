/*
 * Refit interface for the HTTP endpoints under /api/muro, which cover conversations, messages,
 * documents, managers and appointments. Refit generates the implementation, and each method maps
 * to one route and verb. Parameters marked AliasAs fill the matching {placeholder} in the route.
 * Objects marked [Query] are flattened into the query string. Other request objects are serialized
 * as the body. Identifiers are typed as string on some routes and as Guid on others, so callers
 * must pass the type each signature asks for.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones;
using Refit;

namespace TorteZa.Core.Services.Jaltatix;

public interface IMuroService
{
    [Post("/api/muro/conversaciones/conexiones")]
    Task<InsertarConexionResponse> InsertarConexion(InsertarConexionRequest request);

    /// <summary>
    /// Same route as InsertarConexion, told apart only by the verb, with GET sending the request's
    /// properties as query parameters.
    /// </summary>
    [Get("/api/muro/conversaciones/conexiones")]
    Task<ObtenerConexionResponse> ObtenerConexion([Query] ObtenerConexionRequest request);

    [Get("/api/muro/datosMaestros")]
    Task<ObtenerDatosMaestrosResponse> ObtenerDatosMaestros();

    [Get("/api/muro/gestores/tiposcitas")]
    Task<ObtenerTipoCitasGestorResponse> ObtenerTiposCitas([Query] ObtenerTipoCitasGestorRequest request);

    /// <summary>
    /// The document id is a string here but a Guid in BorrarDocumento, even though both use the
    /// same route template.
    /// </summary>
    [Get("/api/muro/conversaciones/documentos/{idDocumento}")]
    Task<ObtenerDocumentoResponse> ObtenerDocumento([AliasAs("idDocumento")] string idDocumento);

    /// <summary>
    /// The search criteria go in a POST body instead of the query string; the other busqueda routes
    /// follow the same pattern.
    /// </summary>
    [Post("/api/muro/conversaciones/documentos/busqueda")]
    Task<ObtenerDocumentosResponse> ObtenerDocumentos(ObtenerDocumentosRequest request);

    [Delete("/api/muro/conversaciones/documentos/{idDocumento}")]
    Task<BorrarDocumentoResponse> BorrarDocumento([AliasAs("idDocumento")] Guid idDocumento);

    [Get("/api/muro/conversaciones/numeroMensajesPendientes")]
    Task<ObtenerMensajesPendientesResponse> ObtenerMensajesPendientes([Query] ObtenerMensajesPendientesRequest request);

    /// <summary>
    /// Both a JSON body and a route value are sent, and the conversation id goes only in the URL.
    /// </summary>
    [Put("/api/muro/conversaciones/{idConversacion}")]
    Task<ModificarConversacionResponse> ModificarConversacion(ModificarConversacionRequest request, [AliasAs("idConversacion")] string idConversacion);

    [Post("/api/muro/conversaciones/cabeceras/busqueda")]
    Task<ObtenerCabecerasConversacionesResponse> ObtenerCabecerasConversaciones(ObtenerCabecerasConversacionesRequest request);

    [Get("/api/muro/conversaciones/{idConversacion}")]
    Task<ObtenerConversacionResponse> ObtenerConversacion([AliasAs("idConversacion")] string idConversacion);

    /// <summary>
    /// Read confirmation is a POST under the conversation's mensajes path, with the conversation id
    /// taken from the route.
    /// </summary>
    [Post("/api/muro/conversaciones/{idConversacion}/mensajes/confirmarlectura")]
    Task<ConfirmarMensajeResponse> ConfirmarMensajes(ConfirmarMensajeRequest request, [AliasAs("idConversacion")] string idConversacion);

    [Post("/api/muro/conversaciones")]
    Task<CrearConversacionResponse> CrearConversacion(CrearConversacionRequest request);

    [Post("/api/muro/conversaciones/{idConversacion}/mensajes")]
    Task<CrearMensajeResponse> CrearMensaje(CrearMensajeRequest request, [AliasAs("idConversacion")] string idConversacion);

    /// <summary>
    /// Deleting, undoing a deletion and editing a message are all POSTs to sibling action paths,
    /// and all three take the conversation id as a Guid, unlike CrearMensaje's string.
    /// </summary>
    [Post("/api/muro/conversaciones/{idConversacion}/mensajes/borrar")]
    Task<BorrarMensajeResponse> BorrarMensaje(BorrarMensajeRequest request, [AliasAs("idConversacion")] Guid idConversacion);

    [Post("/api/muro/conversaciones/{idConversacion}/mensajes/deshacer")]
    Task<DesborrarMensajeResponse> DesborrarMensaje(DesborrarMensajeRequest request, [AliasAs("idConversacion")] Guid idConversacion);

    [Post("/api/muro/conversaciones/{idConversacion}/mensajes/modificar")]
    Task<ModificarMensajeResponse> ModificarMensaje(ModificarMensajeRequest request, [AliasAs("idConversacion")] Guid idConversacion);

    [Get("/api/muro/conversaciones/visibilidad/soloConsulta")]
    Task<GetVisibleSoloConsultaResponse> ObtenerVisibilidadSoloConsulta();

    [Get("/api/muro/gestores")]
    Task<ObtenerGestoresResponse> ObtenerGestores();

    /// <summary>
    /// A separate route with its own response type, so switching from ObtenerGestores changes the
    /// shape of the result.
    /// </summary>
    [Get("/api/muro/gestoresv2")]
    Task<ObtenerGestoresv2Response> ObtenerGestoresV2();


    [Get("/api/muro/gestores/{idGestor}/obtenerEstado")]
    Task<ObtenerEstadoGestorResponse> ObtenerEstadoGestor([AliasAs("idGestor")] string idGestor);


    [Post("/api/muro/citas")]
    Task<CrearCitaResponse> CrearCita(CrearCitaRequest request);

    /// <summary>
    /// A PUT with no body parameter, so the appointment to cancel is identified only by the Guid in
    /// the path.
    /// </summary>
    [Put("/api/muro/citas/{idCita}/cancelar")]
    Task<CancelarCitaResponse> CancelarCita([AliasAs("idCita")] Guid idCita);

    /// <summary>
    /// The email address is substituted directly into the path segment.
    /// </summary>
    [Get("/api/muro/gestores/{email}/agenda")]
    Task<ObtenerAgendaGestorResponse> ObtenerAgendaGestor([AliasAs("email")] string email);

    [Get("/api/muro/gestores/agendadia")]
    Task<ObtenerAgendaGestorDiaResponse> ObtenerAgendaGestorDia([Query] ObtenerAgendaGestorDiaRequest request);

    [Post("/api/muro/citas/busqueda")]
    Task<ObtenerCitasResponse> ObtenerCitas(ObtenerCitasRequest request);

    /// <summary>
    /// Nullable query parameter, whose query key comes from the parameter name IdGestor.
    /// </summary>
    [Get("/api/muro/citas/proximaCita")]
    Task<ObtenerProximaCitaResponse> ObtenerProximaCita([Query] string? IdGestor);
}
