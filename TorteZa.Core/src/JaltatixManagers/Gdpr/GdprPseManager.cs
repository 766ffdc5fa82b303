/*
 * Drives the authenticated flow that updates a PSE user's GDPR consents. Each method resolves the
 * cache service and the PSE service from MvvmCross per call and sends the request through
 * GetDataNoCache. After finalize or retry, any returned Estado other than EnCurso clears the
 * "finalidades_gdpr.txt" entry that the GDPR manager's consent-state read caches, so the next read
 * fetches fresh data. Starting the flow never clears it.
 */
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix.Gdpr;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using MvvmCross;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Gdpr
{
    public class GdprPseManager : IGdprPseManager
    {
        public async Task<FinalizarScaActualizarGdprUsuarioPseResponse> FinalizarActualizacionGdprPse(FinalizarScaActualizarGdprUsuarioPseRequest request)
        {
            var CacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var GdprPseService = Mvx.IoCProvider.Resolve<IGdprPseService>();

            var response = await CacheService.GetDataNoCache(
                () => GdprPseService.FinalizarActualizacionGdprPse(request)
            );

            // Estado is read through a cast to ScaFinalizarProcesoResponse, so this relies on the
            // finalize response type deriving from it.
            if (((ScaFinalizarProcesoResponse)response).Estado != EstadoProcesoSca.EnCurso)
            {
                await CacheService.ClearPrivateData("finalidades_gdpr.txt");
            }

            return response;
        }

        public async Task<IniciarScaActualizarGdprUsuarioPseResponse> IniciarActualizacionGdprPse(IniciarScaActualizarGdprUsuarioPseRequest request)
        {
            var CacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var GdprPseService = Mvx.IoCProvider.Resolve<IGdprPseService>();

            // Starting the update leaves the cached consent state untouched, because no outcome
            // exists yet.
            return await CacheService.GetDataNoCache(
                () => GdprPseService.IniciarActualizacionGdprPse(request)
            );
        }

        public async Task<ReintentarScaActualizarGdprUsuarioPseResponse> ReintentarActualizacionGdprPse(ReintentarScaActualizarGdprUsuarioPseRequest request)
        {
            var CacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var GdprPseService = Mvx.IoCProvider.Resolve<IGdprPseService>();

            var response = await CacheService.GetDataNoCache(
                () => GdprPseService.ReintentarActualizacionGdprPse(request)
            );

            // Retry reads Estado directly; while the process is still EnCurso the cached entry is
            // kept.
            if (response.Estado != EstadoProcesoSca.EnCurso)
            {
                await CacheService.ClearPrivateData("finalidades_gdpr.txt");
            }

            return response;
        }
    }
}
