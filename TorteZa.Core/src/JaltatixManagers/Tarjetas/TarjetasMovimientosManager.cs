/*
 * Fetches a card's movements, choosing between a direct call and a cached one depending on whether
 * the request filters or pages the result.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Tarjetas
{
    public class TarjetasMovimientosManager : ITarjetasMovimientosManager
    {
        public async Task<GetTarjetaMovimientosResponse> GetTarjetaMovimientos(GetTarjetaMovimientosRequest request, string idTarjeta)
        {
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            ITarjetasMovimientosService _tarjetasMovimientosService = Mvx.IoCProvider.Resolve<ITarjetasMovimientosService>();

            GetTarjetaMovimientosResponse doe = null;

            // Any non-null filter, or any page above 0, sends the request uncached. For example,
            // Pagina = 2 with no filters goes direct, while Pagina = 0 with every filter null uses
            // the cache. As a result, the cache entry only ever holds unfiltered first-page
            // results.
            if (request.FechaFin != null
                || request.FechaInicio != null
                || request.Financiada != null
                || request.ImporteMax != null
                || request.ImporteMin != null
                || request.PendienteContabilizar != null
                || request.Pagina > 0)
            {
                doe = await _cacheService.GetDataNoCacheJaltatix(() => _tarjetasMovimientosService.GetTarjetaMovimientos(request, idTarjeta));
            }
            else
            {
                // The file name depends only on idTarjeta, so there is one cache entry per card,
                // shared by every request that reaches this branch.
                var fichero = $"movimientostarjeta_{idTarjeta}.txt";

                doe = await _cacheService.GetDataCacheJaltatix(fichero, Constants.CACHE_TINY, () => _tarjetasMovimientosService.GetTarjetaMovimientos(request, idTarjeta), true);
            }

            return doe;
        }
    }
}
