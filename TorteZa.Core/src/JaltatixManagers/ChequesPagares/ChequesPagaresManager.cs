/*
 * Fetches the ChequesPagares detail for an operation id. It resolves the cache service and the
 * ChequesPagares service from the MvvmCross container on each call and runs the service call
 * through the cache service's no-cache path.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ChequesPagares;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.Services;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers.ChequesPagares
{
    public class ChequesPagaresManager : IChequesPagaresManager
    {
        public async Task<ObtenerDetalleChequesPagaresResponse> GetDetalleChequesPagares(Guid idOperacion)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _chequesPagaresService = Mvx.IoCProvider.Resolve<IChequesPagaresService>();
            return await _cacheService.GetDataNoCacheJaltatix(
                    actionExecution: () => _chequesPagaresService.GetDetalleChequesPagares(idOperacion)
             ).ConfigureAwait(false);
        }

    }

}
