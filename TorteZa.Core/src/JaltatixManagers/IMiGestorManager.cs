/*
 * Declares the client's dealings with their account managers: master data and lookup lists,
 * manager selection and status, the manager's agenda, client appointments, conversations and their
 * messages, documents, and a SignalR connection per conversation. Listings of appointments,
 * conversations and documents take a set of applied filters and a cantidadActual count that
 * defaults to -1. Conversations, messages, appointments and documents are addressed by Guid, while
 * managers are addressed by string id.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers;

public interface IMiGestorManager
{
        void Reset();
        Task DatosMaestros();
        Task<int> ObtenerMensajesPendientes();
        Task<DateTime?> ProximaCita();
        IEnumerable<KeyValuePair<string, string>> Temas();
        IEnumerable<string> ExtensionFicheros();
        IEnumerable<KeyValuePair<string, string>> TiposCita();
        IEnumerable<KeyValuePair<string, string>> Creadores();
        /// <summary>
        /// Synchronous, and returns a string, which is the type EnviarMensaje takes as
        /// tamanoDocumento.
        /// </summary>
        string CalcularTamanoDocumento(byte[] documentoBytes);
        Task<ObtenerGestoresv2Response> ObtenerGestores();
        Task<IEnumerable<Gestorv2>> ListadoGestores();
        Task<bool> SeleccionarGestorActivo(string idGestor);
        Task<Gestorv2> DatosGestorActivo();
        Task<EstadoGestor> ObtenerEstadoGestor(string idGestor);

        int NumeroGestores { get; }

        Task<MiGestorInfoContactoListItemView> ObtenerGestorPrincipalNegocio();

        //Agenda citas del gestor
        Task<ObtenerAgendaGestorResponse> ObtenerAgendaCitasGestor(DateTime fechaFin, string email = null);
        /// <summary>
        /// Takes a single day, where ObtenerAgendaCitasGestor takes an end date; both accept an
        /// optional email that defaults to null.
        /// </summary>
        Task<ObtenerAgendaGestorDiaResponse> ObtenerAgendaGestorDia(DateTime dia, string email = null);

        //Citas del cliente
        Task<ObtenerCitasResponse> LoadCitas(bool citasActivas,
            IEnumerable<KeyValueString> filtrosAplicados,
            int cantidadActual = -1);
        /// <summary>
        /// Returns the new appointment's Guid, which is the key EliminarCita takes.
        /// </summary>
        Task<Guid> CrearCita(string temaSeleccionado, string asunto, DateTime fecha,
            string keyTipoCita, string direccion, string observaciones);
        Task<bool> EliminarCita(Guid idCita);

        //Mensajes del cliente
        Task<ObtenerCabecerasConversacionesResponse> PreviewConversaciones(bool activas,
            IEnumerable<KeyValueString> filtrosAplicados,
            int cantidadActual = -1,
            string idGestor = "");
        /// <summary>
        /// Returns the conversation Guid that the message, document and SignalR calls take as
        /// idConversacion.
        /// </summary>
        Task<Guid> CrearConversacion(string asunto, string temaSeleccionado);
        Task<ObtenerConversacionResponse> ObtenerMensajesConversacion(Guid idConversacion);
        /// <summary>
        /// Asunto, tema and the active flag are passed together, as EnviarMensaje also requires.
        /// </summary>
        Task<bool> ModificarConversacion(Guid idConversacion, string asunto, string tema,
            bool conversacionActiva);
        Task MarcarConversacionComoLeida(Guid idConversacion);
        /// <summary>
        /// The attachment bytes, name and size all default to null, so a text-only message passes
        /// none of them.
        /// </summary>
        Task<CrearMensajeResponse> EnviarMensaje(Guid idConversacion,
            bool convActiva, string asunto, string tema, string texto, byte[] documento = null,
            string nombreDocumento = null, string tamanoDocumento = null);

        //Documentos del cliente
        Task<ObtenerDocumentosResponse> DocumentosConversacion(Guid idConversacion,
            IEnumerable<KeyValueString> filtrosAplicados,
            int cantidadActual = -1);
        Task<bool> EditarMensajeConversacion(Guid idConversacion,
            Guid idMensaje, string textoNuevo);
        Task<bool> EliminarMensajeConversacion(Guid idConversacion,
            Guid idMensaje);
        /// <summary>
        /// Takes the same conversation and message ids as EliminarMensajeConversacion.
        /// </summary>
        Task<bool> DeshacerEliminarMensajeConversacion(
            Guid idConversacion, Guid idMensaje);

        Task<GetVisibleSoloConsultaResponse> ObtenerVisibilidadSoloConsulta();

        //Documentos
        Task<ObtenerDocumentosResponse> ListadoDocumentos(
            IEnumerable<KeyValueString> filtrosAplicados,
            int cantidadActual = -1, string idGestor = "");
        Task<bool> EliminarDocumento(Guid idDocumento);
        Task<Documento> DescargarDocumento(Guid idDocumento);

        //Signal R
        Task<string> ObtenerConexion(Guid idConversacion);
        /// <summary>
        /// Takes a connection string, the same type ObtenerConexion returns for a conversation.
        /// </summary>
        Task<bool> InsertarConexion(string conexionSignal);
}
