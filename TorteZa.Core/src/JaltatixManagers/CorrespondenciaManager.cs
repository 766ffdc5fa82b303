/*
 * Forwards correspondence requests to the correspondence service through the cache service's
 * no-cache path: document status changes, document generation, counters, correspondence listings,
 * movement documents and duplicate requests. Services are resolved from the IoC container on each
 * call, and the class keeps no state. Changing document status is the only operation with an
 * effect beyond its own request: afterwards it marks the mailbox manager's counters as not
 * initialized.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia;
using TorteZa.Core.Services;
using MvvmCross.Plugin.JsonLocalization;
using Newtonsoft.Json;
using TorteZa.Core.Helpers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using MvvmCross;
using TorteZa.Core.Services.Jaltatix;
using System.IO;
using System.Threading.Tasks;
using Stream = System.IO.Stream;

namespace TorteZa.Core.JaltatixManagers
{
    public class CorrespondenciaManager : ICorrespondenciaManager
    {
        public async Task<CambiarEstadoDocumentosResponse> CambiarEstadoDocumentos(CambiarEstadoDocumentosRequest request)
        {
            var correspondenciaService = Mvx.IoCProvider.Resolve<ICorrespondenciaService>();
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => correspondenciaService.CambiarEstadoDocumentos(request));
            // Runs only after the status change completes, so counters read later are treated as
            // stale; if the awaited call throws, the flag is left as it was.
            Mvx.IoCProvider.Resolve<IBuzonManager>().ContadoresInicializados = false;
            return response;
        }

        /// <summary>
        /// Generates a document from the request without caching, so each call requests it again.
        /// </summary>
        public async Task<GetDocumentoResponse> GenerarDocumento(GetDocumentoRequest request)
        {
            var correspondenciaService = Mvx.IoCProvider.Resolve<ICorrespondenciaService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => correspondenciaService.GenerarDocumento(request));
        }

        /// <summary>
        /// The flag is passed straight to the service call; this method does not branch on it.
        /// </summary>
        public async Task<GetContadoresResponse> GetContadores(bool _marcaGestorBancaPrivada)
        {
            var correspondenciaService = Mvx.IoCProvider.Resolve<ICorrespondenciaService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => correspondenciaService.GetContadores(_marcaGestorBancaPrivada));
        }

        public async Task<GetCorrespondenciaResponse> GetCorrespondencia(GetCorrespondenciaRequest request) 
        {
            var correspondenciaService = Mvx.IoCProvider.Resolve<ICorrespondenciaService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => correspondenciaService.GetCorrespondencia(request));
        }

        public async Task<GetDocumentosMovimientoResponse> GetDocumentosMovimiento(GetDocumentosMovimientoRequest request) 
        {
            var correspondenciaService = Mvx.IoCProvider.Resolve<ICorrespondenciaService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => correspondenciaService.GetDocumentosMovimiento(request));
        }

        /// <summary>
        /// Sends the duplicate request without caching and, unlike the status change, leaves the
        /// mailbox counters untouched.
        /// </summary>
        public async Task<SolicitudDuplicadoResponse> SolicitudDuplicado(SolicitudDuplicadoRequest request) 
        {
            var correspondenciaService = Mvx.IoCProvider.Resolve<ICorrespondenciaService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => correspondenciaService.SolicitudDuplicado(request));
        }
    }
}
