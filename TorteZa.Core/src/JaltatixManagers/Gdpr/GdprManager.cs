/*
 * Wraps the GDPR consent service and sends most calls through the cache service's GetDataNoCache
 * path. The exception is ObtenerFormulario, which reads the consent state through
 * GetDataCacheJaltatix under the key "finalidades_gdpr.txt" with Constants.CACHE_SHORT.
 * FinalizarGDPR removes that same entry after finishing, so the next read goes back to the
 * service. Both services are properties that resolve from the MvvmCross container on every access.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Gdpr
{
    public class GdprManager : IGdprManager
    {

        ICacheService CacheService => MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>();
        IGdprService GdprService => MvvmCross.Mvx.IoCProvider.Resolve<IGdprService>();
        public async Task<GdprCorroborarConsentimientoResponse> CorroborarConsentimientoGDPR()
        {
            // Sends a freshly built empty request, so this check carries no caller-supplied data.
            return await CacheService.GetDataNoCache(
               () => GdprService.CorroborarConsentimientoGDPR(new GdprCorroborarConsentimientoRequest())
           );
        }

        public async Task<GdprCorroborarConsentimientoResponse> CorroborarConsentimientoPorTipoUsuarioGDPR(GdprCorroborarConsentimientoPorTipoUsuarioRequest request)
        {
            return await CacheService.GetDataNoCache(
              () => GdprService.CorroborarConsentimientoPorTipoUsuarioGDPR(request)
          );
        }

        public async Task<GdprFinalizarResponse> FinalizarGDPR(FinalizarOperacionRequest request)
        {
            var response = await CacheService.GetDataNoCache(
              () => GdprService.FinalizarGDPR(request)
          );

            // The entry is cleared only after the finalize call completes. If that call throws,
            // the await rethrows before this line and the cached consent state stays in place.
            await CacheService.ClearPrivateData("finalidades_gdpr.txt");
            return response;
        }

        public async Task<GdprIniciarResponse> IniciarGDPR(GdprIniciarRequest request)
        {
            return await CacheService.GetDataNoCache(
             () => GdprService.IniciarGDPR(request)
         );
        }

        public async Task<GdprConsultaJustificanteResponse> JustificanteGDPR(GdprConsultaJustificanteRequest request)
        {
            return await CacheService.GetDataNoCache(
            () => GdprService.JustificanteGDPR(request)
        );

        }

        public async Task<GdprObtenerEstadoResponse> ObtenerFormulario()
        {
            // The trailing true is passed through to the cache service as given; this is the only
            // call here that goes through a cached path.
            return await CacheService.GetDataCacheJaltatix("finalidades_gdpr.txt", Constants.CACHE_SHORT, () =>
                       GdprService.ObtenerEstadoGdpr(), true);
        }

        public async Task<GdprRechazoConsentimientosResponse> RechazoConsentimientoGDPR(GdprRechazoConsentimientosRequest request)
        {
            return await CacheService.GetDataNoCache(
           () => GdprService.RechazoConsentimientoGDPR(request)
       );
        }
    }
}
