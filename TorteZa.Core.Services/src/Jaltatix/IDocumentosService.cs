/*
 * Refit client for documents: lists of signed and pending ones, a single document by string id,
 * its signing conditions, its download and detail, and a two-step signature.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IDocumentosService
    {
        [Get("/api/Documentos/firmados")]
        Task<ConsultaDocumentosFirmadosResponse> ConsultaDocumentosFirmados();

        [Get("/api/Documentos/pendientes")]
        Task<ConsultaDocumentosPendientesResponse> ConsultaDocumentosPendientes();

        [Get("/api/Documentos/{id}")]
        Task<ConsultaDocumentoResponse> ConsultaDocumento(string id);

        [Get("/api/Documentos/{id}/condicionesfirma")]
        Task<ConsultaDetalleFirmaDocumentoResponse> ConsultaDocumentoCondicionesFirma(string id);

        [Get("/api/Documentos/{id}/descargar")]
        Task<DescargaDocumentoResponse> DescargaDocumento(string id);

        [Get("/api/Documentos/{id}/detalleDocumento")]
        Task<DescargaDetalleDocumentoResponse> DescargaDetalleDocumento(string id);

        /// <summary>
        /// Signing is a pair: this call returns an IniciarOperacionResponse, and
        /// FinalizarFirmaDocumento closes it with the shared FinalizarOperacionRequest, so only the
        /// route separates it from other flows' finalization.
        /// </summary>
        [Post("/api/Documentos/iniciar")]
        Task<IniciarOperacionResponse> IniciarFirmaDocumento([Body] IniciarFirmaDocumentoRequest request);

        [Post("/api/Documentos/finalizar")]
        Task<FinalizarFirmaDocumentoResponse> FinalizarFirmaDocumento([Body] FinalizarOperacionRequest request);
    }
}
