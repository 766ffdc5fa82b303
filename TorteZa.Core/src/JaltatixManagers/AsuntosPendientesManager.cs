/*
 * Forwards each inbox call to the documents service, resolving it and the cache service from the
 * MvvmCross IoC container on every call. Each call runs as a lambda given to
 * GetDataNoCacheJaltatix, and nothing is stored between calls. Signing is split into
 * IniciarFirmaDocumento and FinalizarFirmaDocumento. The finish takes the shared
 * FinalizarOperacionRequest, so the caller carries whatever links it to the start.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Documentos;
using MvvmCross;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// The documents waiting in the inbox for the customer to sign: listed, read, downloaded and
    /// signed through the documents service, always live.
    /// </summary>
    public class AsuntosPendientesManager : IAsuntosPendientesManager
    {
        public Task<ConsultaDocumentosPendientesResponse> ConsultaDocumentosPendientes()
        {
            var service = Mvx.IoCProvider.Resolve<IDocumentosService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.ConsultaDocumentosPendientes());
        }

        /// <summary>
        /// The document id string is captured by the lambda and sent as given, with no check for
        /// null or empty.
        /// </summary>
        public Task<ConsultaDocumentoResponse> ConsultaDocumento(string id)
        {
            var service = Mvx.IoCProvider.Resolve<IDocumentosService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.ConsultaDocumento(id));
        }

        public Task<DescargaDocumentoResponse> DescargaDocumento(string id)
        {
            var service = Mvx.IoCProvider.Resolve<IDocumentosService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.DescargaDocumento(id));
        }

        public Task<IniciarOperacionResponse> IniciarFirmaDocumento(IniciarFirmaDocumentoRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<IDocumentosService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.IniciarFirmaDocumento(request));
        }

        public Task<FinalizarFirmaDocumentoResponse> FinalizarFirmaDocumento(FinalizarOperacionRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<IDocumentosService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.FinalizarFirmaDocumento(request));
        }

        /// <summary>
        /// Despite its name, this returns the signature detail response for the document id, from
        /// the service method of the same name.
        /// </summary>
        public Task<ConsultaDetalleFirmaDocumentoResponse> ConsultaDocumentoCondicionesFirma(string id)
        {
            var service = Mvx.IoCProvider.Resolve<IDocumentosService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.ConsultaDocumentoCondicionesFirma(id));
        }
    }
}
