/*
 * Wraps three news-carousel calls around the cache service, with the carousel service and the
 * cache service resolved from the MvvmCross container on every call. The two reads are cached
 * under separate file names, "new_tutorials.txt" with the shorter lifetime and
 * "tutorials_read.txt" with the long one. Marking news as read goes uncached and then clears both
 * of those entries, so the next reads rebuild them from the service.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarruselNovedades;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers
{
    public class CarruselNovedadeManager : ICarruselNovedadeManager
    {

        public async Task<GetCarruselNovedadesResponse> GetCarruselNovedades()
        {
            var carruselNovedadesService = Mvx.IoCProvider.Resolve<ICarruselNovedadeService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // The service call is passed as a delegate, so the cache service decides whether to
            // invoke it or answer from the "new_tutorials.txt" entry.
            return await _cacheService.GetDataCacheJaltatix(
                                         "new_tutorials.txt",
                                         Constants.CACHE_SHORTER,
                                         () => carruselNovedadesService.GetCarruselNovedades(),
                                         true
                                        );
        }

        public async Task<MarcarNovedadesComoLeidasResponse> MarcarNovedadesComoLeidas(string version)
        {
            var carruselNovedadesService = Mvx.IoCProvider.Resolve<ICarruselNovedadeService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var response = await _cacheService.GetDataNoCacheJaltatix(
                                             () => carruselNovedadesService.MarcarNovedadesComoLeidas(version));
            // Clearing runs only after the call succeeds, since an exception from the awaited call
            // skips these lines and leaves both cached entries in place.
            await _cacheService.ClearPrivateData("tutorials_read.txt");
            // The key must match the one in GetCarruselNovedades, or stale news would still be
            // served after marking them read.
            await _cacheService.ClearPrivateData("new_tutorials.txt");
            return response;
        }

        public async Task<GetCarruselLeidoResponse> GetCarruselLeido()
        {
            var carruselNovedadesService = Mvx.IoCProvider.Resolve<ICarruselNovedadeService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // The same key is cleared by MarcarNovedadesComoLeidas, which keeps the long lifetime
            // from hiding a newly marked version.
            return await _cacheService.GetDataCacheJaltatix(
                                         "tutorials_read.txt",
                                         Constants.CACHE_LONG,
                                         () => carruselNovedadesService.GetCarruselLeido(),
                                         true
                                        );
        }
    }
}
