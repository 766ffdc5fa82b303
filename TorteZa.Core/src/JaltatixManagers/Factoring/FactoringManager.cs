/*
 * Fetches the detail of an advance or a disposition operation by its Guid. Each call resolves the
 * factoring service from the MvvmCross container and passes the call as a delegate to the cache
 * service's no-cache Jaltatix path.
 */
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Factoring;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Factoring
{
    public class FactoringManager : IFactoringManager
    {
        public async Task<AnticipoDetalleResponse> DetalleAnticipo(System.Guid idOperacion)
        {
            // The service is resolved before the lambda is built, so the delegate captures this
            // instance.
            var _factoringService = MvvmCross.Mvx.IoCProvider.Resolve<IFactoringService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
               _factoringService.DetalleAnticipo(idOperacion)
            );
        }

        public async Task<DisposicionDetalleResponse> DetalleDisposicion(System.Guid idOperacion)
        {
            var _factoringService = MvvmCross.Mvx.IoCProvider.Resolve<IFactoringService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
               _factoringService.DetalleDisposicion(idOperacion)
            );
        }
    }
}
