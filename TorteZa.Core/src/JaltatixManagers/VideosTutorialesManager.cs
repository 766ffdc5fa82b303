/*
 * Reads the tutorial video list through a cached call and sends a video tag update through an
 * uncached one.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.VideosTutoriales;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers;

public class VideosTutorialesManager : IVideosTutorialesManager
{
    public async Task<ObtenerVideosTutorialesResponse> ObtenerVideosTutoriales()
    {
        var _videosTutorialesService = Mvx.IoCProvider.Resolve<IVideosTutorialesService>();
        // The response is cached under videos_asidefacil.txt for CACHE_2_HOURS. The whole response
        // is returned, not an unwrapped Result property as in UtilsManager.
        return await Mvx.IoCProvider.Resolve<ICacheService>()
            .GetDataCacheJaltatix<ObtenerVideosTutorialesResponse>("videos_asidefacil.txt", Constants.CACHE_2_HOURS, () =>
                _videosTutorialesService.ObtenerVideosTutoriales(), false);
    }
    
    /// <summary>
    /// The request is forwarded unchanged, and no cache key or lifetime is given for this call.
    /// </summary>
    public async Task<SetearEtiquetadoVideoResponse> SetearEtiquetadoVideo(SetearEtiquetadoVideoRequest request)
    {
        var _videosTutorialesService = Mvx.IoCProvider.Resolve<IVideosTutorialesService>();
        return await Mvx.IoCProvider.Resolve<ICacheService>()
            .GetDataNoCacheJaltatix<SetearEtiquetadoVideoResponse>(() =>
                _videosTutorialesService.SetearEtiquetadoVideo(request));
    }
}
