/*
 * Reads signed documents: the list, the signing conditions of one document, and the download of
 * one document. Each method resolves the documents service and the cache service from the
 * MvvmCross container on every call. It passes the service call to the cache service's no-cache
 * path as a delegate, with no file key or timeout, and returns the result unchanged.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers.Buzon.DocumentosFirmados
{
    public class DocumentosFirmadosManager : IDocumentosFirmadosManager
    {
        public async Task<ConsultaDocumentosFirmadosResponse> ConsultaDocumentosFirmados()
        {
            var documentosService = Mvx.IoCProvider.Resolve<IDocumentosService>();

            // The service call runs only when the cache service invokes the delegate.
            // ConfigureAwait(false) means the continuation need not resume on the caller's
            // context.
            return await Mvx.IoCProvider.Resolve<ICacheService>()
                .GetDataNoCacheJaltatix(() =>
                    documentosService
                        .ConsultaDocumentosFirmados()
                )
                .ConfigureAwait(false);
        }

        /// <summary>
        /// The id is captured by the delegate and passed to the service as is; nothing here checks
        /// it for null or empty.
        /// </summary>
        public async Task<ConsultaDetalleFirmaDocumentoResponse> ConsultaDocumentoCondicionesFirma(string id)
        {
            var documentosService = Mvx.IoCProvider.Resolve<IDocumentosService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>()
                .GetDataNoCacheJaltatix(() =>
                    documentosService
                        .ConsultaDocumentoCondicionesFirma(id)
                )
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Uses the same id handling and no-cache path as ConsultaDocumentoCondicionesFirma, but
        /// calls the download method.
        /// </summary>
        public async Task<DescargaDocumentoResponse> DescargaDocumento(string id)
        {
            var documentosService = Mvx.IoCProvider.Resolve<IDocumentosService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>()
                .GetDataNoCacheJaltatix(() =>
                    documentosService
                        .DescargaDocumento(id)
                )
                .ConfigureAwait(false);
        }
    }
}
