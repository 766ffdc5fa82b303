/*
 * Declares a Refit client for person-to-person Bizum. It creates, confirms and cancels payment
 * requests, analyses and refunds payments, and runs a send-payment flow that starts and finishes
 * with posted bodies and then fetches a receipt by operation Guid. It also requests a QR code.
 * Among these clients, only this one and the auditing client use an operation group other than
 * login.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumEntrePersonas;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Content-Type is declared explicitly for every call, alongside the version and
    /// operation-group headers.
    /// </summary>
    [Headers("x-api-version: 2.0", "x-api-operation-group: bizum", "Content-Type: application/json")]
    public interface IBizumEntreParticularesService
    {
        [Post("/api/bizum/solicitudpagobizum")]
        Task<SolicitudPagoBizumResponse> SolicitudPagoBizum([Body] SolicitudPagoBizumRequest request);
        
        [Post("/api/bizum/confirmarsolicitudpagobizum")]
        Task<ConfirmarSolicitudPagoBizumResponse> ConfirmarSolicitudPagoBizum([Body] ConfirmarSolicitudPagoBizumRequest request);

        [Post("/api/bizum/anularsolicitudpagobizum")]
        Task<AnularSolicitudPagoBizumResponse> AnularSolicitudPagoBizum([Body] AnularSolicitudPagoBizumRequest request);

        [Post("/api/bizum/analizarpagobizum")]
        Task<AnalizarPagoBizumResponse> AnalizarPagoBizum([Body] AnalizarPagoBizumRequest request);

        [Post("/api/bizum/devolucion")]
        Task<DevolucionBizumPagadoResponse> DevolucionBizumPagado([Body] DevolucionBizumPagadoRequest request);

        /// <summary>
        /// Start returns the shared IniciarOperacionResponse, and finishing takes the shared
        /// FinalizarOperacionRequest.
        /// </summary>
        [Post("/api/bizum/enviopago/iniciar")]
        Task<IniciarOperacionResponse> IniciarOperacionEnvioPagoBizum([Body] IniciarOperacionEnvioPagoBizumRequest request);

        [Post("/api/bizum/enviopago/finalizar")]
        Task<FinalizarOperacionEnvioPagoBizumResponse> FinalizarOperacionEnvioPagoBizum([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// The response type is written with a global:: qualified name from the Operaciones
        /// namespace, which is not imported here. Shortening it requires adding that using.
        /// </summary>
        [Get("/api/bizum/enviopago/{idOperacion}/justificante")]
        Task<global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Operaciones.ObtenerJustificanteOperacionEnvioPagoBizumResponse> ObtenerJustificanteOperacionEnvioPagoBizum([AliasAs("idOperacion")] Guid idOperacion);
        
        [Post("/api/bizum/SolicitarQrSelae")]
        Task<SolicitarQrSelaeResponse> SolicitarQrSelae([Body] SolicitarQrSelaeRequest request);
    }
}
