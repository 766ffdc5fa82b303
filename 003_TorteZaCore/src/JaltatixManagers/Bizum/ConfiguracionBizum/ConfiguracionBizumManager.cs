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
        /// A null version is passed through unchanged in the request and is left for the service to
        /// interpret.
        /// </summary>
        public async Task<ObtenerTerminosParticularesPayResponse> ObtenerTerminosParticularesPay(int? version = null)
        {
            var _configuracionBizumService = Mvx.IoCProvider.Resolve<IConfiguracionBizumService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var request = new ObtenerTerminosParticularesPayRequest()
            {
                Version = version
            };

            // forceNetwork true makes the service the first source; the file and the short timeout
            // serve as backup. The file name does not depend on the version, so different versions
            // share one cache entry.
            return await _cacheService.GetDataCacheJaltatix(
                cachedFilename: "terminos_particulares.txt",
                timeout: Constants.CACHE_SHORT,
                function: () => _configuracionBizumService.ObtenerTerminosParticularesPay(request),
                forceNetwork: true, upload: false
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// GDPR terms follow the same pattern as the particular terms, with their own cache file so
        /// the two documents never overwrite each other.
        /// </summary>
        public async Task<ObtenerTerminosGdprPayResponse> ObtenerTerminosGdprPay(int? version = null)
        {
            var _configuracionBizumService = Mvx.IoCProvider.Resolve<IConfiguracionBizumService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var request = new ObtenerTerminosGdprPayRequest()
            {
                Version = version
            };

            // The network is forced here as well, with a short-lived cache that is not keyed by
            // version.
            return await _cacheService.GetDataCacheJaltatix(
                cachedFilename: "terminos_gdpr.txt",
                timeout: Constants.CACHE_SHORT,
                function: () => _configuracionBizumService.ObtenerTerminosGdprPay(request),
                forceNetwork: true, upload: false
            ).ConfigureAwait(false);
        }
    }
}
