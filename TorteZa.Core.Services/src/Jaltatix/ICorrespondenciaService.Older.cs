/*
 * Declares a Refit client for the digital correspondence endpoints: one GET for counters, and
 * POSTs that send the request object as the body and return the typed response, covering listing,
 * changing document state, requesting duplicates and generating documents.
 */
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Servicio para operaciones de Correspondencia Digital.
    /// </summary>
    public interface ICorrespondenciaService
    {
        /// <summary>
        /// esBancaPrivada defaults to null, and in that case Refit leaves it out of the query
        /// string; a value of true or false is sent as esBancaPrivada=... instead.
        /// </summary>
        [Get("/Correspondencia/Contadores")]
        Task<GetContadoresResponse> GetContadores(
            [Query] bool? esBancaPrivada = null);

        [Post("/Correspondencia/Correspondencia")]
        Task<GetCorrespondenciaResponse> GetCorrespondencia(
            [Body] GetCorrespondenciaRequest request);

        [Post("/Correspondencia/CambiarEstadoDocumentos")]
        Task<CambiarEstadoDocumentosResponse> CambiarEstadoDocumentos(
            [Body] CambiarEstadoDocumentosRequest request);

        [Post("/Correspondencia/SolicitudDuplicado")]
        Task<SolicitudDuplicadoResponse> SolicitudDuplicado(
            [Body] SolicitudDuplicadoRequest request);

        [Post("/Correspondencia/GenerarDocumento")]
        Task<GetDocumentoResponse> GenerarDocumento(
            [Body] GetDocumentoRequest request);

		[Post("/Correspondencia/GetDocumentosMovimiento")]
		Task<GetDocumentosMovimientoResponse> GetDocumentosMovimiento(
			[Body] GetDocumentosMovimientoRequest request);
	}
}
