using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Declares the data-protection consent calls. Accepting new consents takes two steps:
    /// IniciarGDPR, then FinalizarGDPR with the same FinalizarOperacionRequest type used to finish
    /// fund operations, which completes the signature step. ObtenerFormulario is marked obsolete,
    /// so each call raises a compiler warning, while ObtenerEstadoGdpr remains current. The two
    /// corroborar endpoints take different request types but return the same
    /// GdprCorroborarConsentimientoResponse, so callers can handle both results alike.
    /// JustificanteGDPR reads a receipt but is sent as a POST, with the consent type carried in the
    /// request body rather than in the query string.
    /// </summary>
    public interface IGdprService
    {
        /// <summary>
        /// Obtener de api los documentos que marcan los requerimientos gdpr y su informacion relacionada.
        /// </summary>
        /// <returns></returns>
        [Get("/api/gdpr/formulario")]
        [System.Obsolete]
        Task<GdprObtenerFormularioResponse> ObtenerFormulario();


        /// <summary>
        /// Obtener de api el estado gdpr del cliente.
        /// </summary>
        /// <returns></returns>
        [Get("/api/gdpr/estado")]
        Task<GdprObtenerEstadoResponse> ObtenerEstadoGdpr();

        /// <summary>
        /// Set los nuevos consentimientos aceptados por el cliente.  
        /// </summary>
        /// <returns></returns>
        [Post("/api/gdpr/iniciar")]
        Task<GdprIniciarResponse> IniciarGDPR([Body] GdprIniciarRequest request);

        /// <summary>
        /// FInaliza el proceso strong diciendo que la firma previamente validada es la correcta.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/gdpr/finalizar")]
        Task<GdprFinalizarResponse> FinalizarGDPR([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Corroborar consiefatiferon de un cliente.
        /// </summary>
        /// <returns></returns>
        [Post("/api/gdpr/corroborar")]
        Task<GdprCorroborarConsentimientoResponse> CorroborarConsentimientoGDPR([Body] GdprCorroborarConsentimientoRequest request);

        /// <summary>
        /// Corroborar consiefatiferon de un cliente.
        /// </summary>
        /// <returns></returns>
        [Post("/api/gdpr/corroborarPorTipoUsuario")]
        Task<GdprCorroborarConsentimientoResponse> CorroborarConsentimientoPorTipoUsuarioGDPR([Body] GdprCorroborarConsentimientoPorTipoUsuarioRequest request);

        /// <summary>
        /// Rechazar consentimientos de un cliente.
        /// </summary>
        /// <returns></returns>
        [Post("/api/gdpr/rechazo")]
        Task<GdprRechazoConsentimientosResponse> RechazoConsentimientoGDPR([Body] GdprRechazoConsentimientosRequest request);

        /// <summary>
        /// Obtiene el justificante de cualquier consentimiento, POR tipoConsentimiento.
        /// </summary>
        /// <returns></returns>
        [Post("/api/gdpr/justificante")]
        Task<GdprConsultaJustificanteResponse> JustificanteGDPR([Body] GdprConsultaJustificanteRequest request);
    }
}
