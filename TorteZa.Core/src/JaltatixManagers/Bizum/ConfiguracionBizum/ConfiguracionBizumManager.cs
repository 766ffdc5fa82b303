/*
 * Gets the Bizum pay particular terms and GDPR terms through the configuration service, routing
 * each call through the cache service. Each method resolves both services from the MvvmCross
 * container on every call and builds a request that carries the optional version. It then hands
 * the service call to the cache service as a delegate, together with a fixed file key and the
 * CACHE_SHORT timeout.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.Configuracion;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers.Bizum.ConfiguracionBizum
{
    public class ConfiguracionBizumManager : IConfiguracionBizumManager
    {
        /// <summary>
        /// When no version is given, Version stays null in the request. The delegate below captures
        /// the request object built here.
        /// </summary>
        public async Task<ObtenerTerminosParticularesPayResponse> ObtenerTerminosParticularesPay(int? version = null)
        {
            // Both services are resolved per call rather than kept in fields, so the manager holds
            // no state between calls.
            var _configuracionBizumService = Mvx.IoCProvider.Resolve<IConfiguracionBizumService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var request = new ObtenerTerminosParticularesPayRequest()
            {
                Version = version
            };

            // The file name does not depend on the version, so different versions share one cache
            // entry.
            return await _cacheService.GetDataCacheJaltatix(
                fileKey: "terminos_particulares.txt",
                timeoutInSeconds: Constants.CACHE_SHORT,
                actionExecution: () => _configuracionBizumService.ObtenerTerminosParticularesPay(request)).ConfigureAwait(false);
        }

        /// <summary>
        /// Follows the same path as ObtenerTerminosParticularesPay, but with the GDPR request type,
        /// service method and file key.
        /// </summary>
        public async Task<ObtenerTerminosGdprPayResponse> ObtenerTerminosGdprPay(int? version = null)
        {
            var _configuracionBizumService = Mvx.IoCProvider.Resolve<IConfiguracionBizumService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var request = new ObtenerTerminosGdprPayRequest()
            {
                Version = version
            };

            // A short-lived cache that is not keyed by version, as for the particular terms.
            return await _cacheService.GetDataCacheJaltatix(
                fileKey: "terminos_gdpr.txt",
                timeoutInSeconds: Constants.CACHE_SHORT,
                actionExecution: () => _configuracionBizumService.ObtenerTerminosGdprPay(request)).ConfigureAwait(false);
        }
    }
}
