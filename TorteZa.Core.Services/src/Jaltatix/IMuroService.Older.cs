/*
 * Declares a Refit client contract for the wall service, covering connections, conversations and
 * messages, documents, managers and appointments with the manager. Refit builds the implementation
 * at runtime, and each method becomes one HTTP call. Every call sends a JSON Content-Type header
 * and deserializes the reply into its response type. Most operations POST to an empty relative
 * path, so their URL comes only from the base address the client is created with. The rest append
 * one identifier as a path segment. The interface holds no state, and each call returns its own
 * task.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro;
using Refit;
using Conversaciones = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones;

namespace TorteZa.Core.Services.Jaltatix
{
	/// <summary>
	/// Interfaz del servicio del muro: conexiones, conversaciones, documentos y citas con el gestor.
	/// </summary>
	public interface IMuroService
	{
		#region GestorFichaSolvenciaBancomovilBase

		[Headers("Content-Type:application/json")]
		[Post("")]
		Task<InsertarConexionResponse> InsertarConexion(InsertarConexionRequest request);

		[Headers("Content-Type:application/json")]
		[Post("")]
		Task<ObtenerConexionResponse> ObtenerConexion(ObtenerConexionRequest request);

		/// <summary>
		/// Takes no parameters, so the POST carries no request data. The same holds for
		/// ObtenerVisibilidadSoloConsulta, ObtenerGestores and ObtenerGestoresV2.
		/// </summary>
		[Headers("Content-Type:application/json")]
		[Post("")]
		Task<ObtenerDatosMaestrosResponse> ObtenerDatosMaestros();

		[Headers("Content-Type:application/json")]
		[Post("")]
		Task<ObtenerTipoCitasGestorResponse> ObtenerTiposCitas(ObtenerTipoCitasGestorRequest request);

		/// <summary>
		/// The id string fills the {idDocumento} placeholder and is appended to the base address as
		/// one path segment.
		/// </summary>
		[Headers("Content-Type:application/json")]
		[Post("/{idDocumento}")]
		Task<ObtenerDocumentoResponse> ObtenerDocumento(string idDocumento);

		[Headers("Content-Type:application/json")]
		[Post("")]
		Task<ObtenerDocumentosResponse> ObtenerDocumentos(ObtenerDocumentosRequest request);

		/// <summary>
		/// Document deletion goes through PUT rather than DELETE, and the Guid fills the route
		/// placeholder in its string form.
		/// </summary>
		[Headers("Content-Type:application/json")]
		[Put("/{idDocumento}")]
		Task<BorrarDocumentoResponse> BorrarDocumento(Guid idDocumento);

		[Headers("Content-Type:application/json")]
		[Post("")]
		Task<ObtenerMensajesPendientesResponse> ObtenerMensajesPendientes(ObtenerMensajesPendientesRequest request);

		/// <summary>
		/// Takes both a request object and the conversation id, and only the id is bound to the
		/// {idConversacion} placeholder.
		/// </summary>
		[Headers("Content-Type:application/json")]
		[Post("/{idConversacion}")]
		Task<ModificarConversacionResponse> ModificarConversacion(ModificarConversacionRequest request, string idConversacion);

		[Headers("Content-Type:application/json")]
		[Post("")]
		Task<ObtenerCabecerasConversacionesResponse> ObtenerCabecerasConversaciones(ObtenerCabecerasConversacionesRequest request);

		[Headers("Content-Type:application/json")]
		[Post("/{idConversacion}")]
		Task<ObtenerConversacionResponse> ObtenerConversacion(string idConversacion);

		[Headers("Content-Type:application/json")]
		[Post("/{idConversacion}")]
		Task<ConfirmarMensajeResponse> ConfirmarMensajes(ConfirmarMensajeRequest request, string idConversacion);

		[Headers("Content-Type:application/json")]
		[Post("")]
		Task<CrearConversacionResponse> CrearConversacion(CrearConversacionRequest request);

		[Headers("Content-Type:application/json")]
		[Post("/{idConversacion}")]
		Task<CrearMensajeResponse> CrearMensaje(CrearMensajeRequest request, string idConversacion);

		/// <summary>
		/// BorrarMensaje, DesborrarMensaje and ModificarMensaje share the PUT verb and the same
		/// route shape, so only the base address and the request type tell them apart.
		/// </summary>
		[Headers("Content-Type:application/json")]
		[Put("/{idConversacion}")]
		Task<BorrarMensajeResponse> BorrarMensaje(BorrarMensajeRequest request, Guid idConversacion);
		
		[Headers("Content-Type:application/json")]
		[Put("/{idConversacion}")]
		Task<DesborrarMensajeResponse> DesborrarMensaje(DesborrarMensajeRequest request, Guid idConversacion);

		/// <summary>
		/// The request and response types come from the Conversaciones sub-namespace through the
		/// alias, not from the Muro namespace imported by name above.
		/// </summary>
		[Headers("Content-Type:application/json")]
		[Put("/{idConversacion}")]
		Task<Conversaciones.ModificarMensajeResponse> ModificarMensaje(Conversaciones.ModificarMensajeRequest request, Guid idConversacion);

		[Headers("Content-Type:application/json")]
		[Post("")]
		Task<GetVisibleSoloConsultaResponse> ObtenerVisibilidadSoloConsulta();

		[Headers("Content-Type:application/json")]
		[Post("")]
		Task<ObtenerGestoresResponse> ObtenerGestores();

		[Headers("Content-Type:application/json")]
		[Post("")]
		Task<ObtenerGestoresv2Response> ObtenerGestoresV2();

		/// <summary>
		/// idGestor is not named in the empty route template, so it is not placed in the URL path;
		/// ObtenerProximaCita has the same shape.
		/// </summary>
		[Headers("Content-Type:application/json")]
		[Post("")]
		Task<ObtenerEstadoGestorResponse> ObtenerEstadoGestor(string idGestor);

		[Headers("Content-Type:application/json")]
		[Post("")]
		Task<CrearCitaResponse> CrearCita(CrearCitaRequest request);

		/// <summary>
		/// Unlike the removals above, appointment cancellation uses the DELETE verb with the Guid
		/// as the path segment.
		/// </summary>
		[Headers("Content-Type:application/json")]
		[Delete("/{idCita}")]
		Task<CancelarCitaResponse> CancelarCita(Guid idCita);

		/// <summary>
		/// The email is inserted into the URL as a path segment, so Refit escapes characters such
		/// as '@' before sending.
		/// </summary>
		[Headers("Content-Type:application/json")]
		[Post("/{email}")]
		Task<ObtenerAgendaGestorResponse> ObtenerAgendaGestor(string email);

		[Headers("Content-Type:application/json")]
		[Post("")]
		Task<ObtenerAgendaGestorDiaResponse> ObtenerAgendaGestorDia(ObtenerAgendaGestorDiaRequest request);

		[Headers("Content-Type:application/json")]
		[Post("")]
		Task<ObtenerCitasResponse> ObtenerCitas(ObtenerCitasRequest request);

		[Headers("Content-Type:application/json")]
		[Post("")]
		Task<ObtenerProximaCitaResponse> ObtenerProximaCita(string IdGestor);

		#endregion
	}
}
