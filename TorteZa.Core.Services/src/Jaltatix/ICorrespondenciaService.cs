/*
 * Declares a Refit client for the correspondence API: counters, searching, changing document
 * state, requesting duplicates, generating a document and listing the documents linked to a
 * movement.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface ICorrespondenciaService
    {
        /// <summary>
        /// When esBancaPrivada is left null, Refit omits the query parameter, so the request
        /// carries no filter value at all.
        /// </summary>
        [Get("/api/Correspondencia/contadores")]
        Task<GetContadoresResponse> GetContadores([Query] bool? esBancaPrivada = null);

        /// <summary>
        /// Search uses POST, so the criteria travel in the serialized request body instead of the
        /// query string.
        /// </summary>
        [Post("/api/Correspondencia/busqueda")]
        Task<GetCorrespondenciaResponse> GetCorrespondencia([Body] GetCorrespondenciaRequest request);

        [Post("/api/Correspondencia/documentos/estado")]
        Task<CambiarEstadoDocumentosResponse> CambiarEstadoDocumentos([Body] CambiarEstadoDocumentosRequest request);

        [Post("/api/Correspondencia/documentos/solicitarduplicado")]
        Task<SolicitudDuplicadoResponse> SolicitudDuplicado([Body] SolicitudDuplicadoRequest request);

        [Post("/api/Correspondencia/documentos/generar")]
        Task<GetDocumentoResponse> GenerarDocumento([Body] GetDocumentoRequest request);

        [Get("/api/Correspondencia/movimientos/documentos")]
        Task<GetDocumentosMovimientoResponse> GetDocumentosMovimiento([Query] GetDocumentosMovimientoRequest request);
    }
}
