/*
 * Covers correspondence: counters, listing, changing document state, requesting duplicates,
 * generating a document and fetching documents tied to a movement, each asynchronous.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public interface ICorrespondenciaManager
    {
        /// <summary>
        /// The only method taking a bare flag instead of a request object.
        /// </summary>
        Task<GetContadoresResponse> GetContadores(bool _marcaGestorBancaPrivada);
        Task<GetCorrespondenciaResponse> GetCorrespondencia(GetCorrespondenciaRequest request);
        Task<CambiarEstadoDocumentosResponse> CambiarEstadoDocumentos(CambiarEstadoDocumentosRequest request);
        Task<SolicitudDuplicadoResponse> SolicitudDuplicado(SolicitudDuplicadoRequest request);
        Task<GetDocumentoResponse> GenerarDocumento(GetDocumentoRequest request);
        Task<GetDocumentosMovimientoResponse> GetDocumentosMovimiento(GetDocumentosMovimientoRequest request);
    }
}
