/*
 * Reads the user's featured operations through a cache service keyed by a file name, and after
 * each update clears that same key. Both methods resolve their dependencies from the MvvmCross
 * container on every call.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix.OperacionesDestacadas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OperacionesDestacadas;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers
{
    public class OperacionesDestacadasManager : IOperacionesDestacadasManager
    {
        public async Task<GetOperacionesDestacadasUsuarioResponse> GetOperacionesDestacadas()
        {
            IOperacionesDestacadasService _operacionesDestacadasService = Mvx.IoCProvider.Resolve<IOperacionesDestacadasService>();
            // The service call is wrapped in a delegate and handed to the cache service with
            // Constants.CACHE_LONG, and the key must match the one cleared in
            // UpdateOperacionesDestacadas.
            var response = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataCacheJaltatix("operativas_destacadas.txt", Constants.CACHE_LONG,
                delegate ()
                {
                    return _operacionesDestacadasService.GetOperacionesDestacadas();
                }, true);

            return response;
        }

        public async Task UpdateOperacionesDestacadas(UpdateOperacionesDestacadasUsuarioRequest request)
        {
            IOperacionesDestacadasService _operacionesDestacadasService = Mvx.IoCProvider.Resolve<IOperacionesDestacadasService>();
            await _operacionesDestacadasService.UpdateOperacionesDestacadas(request);
            // Runs only after the update completes; if it throws, the cached entry is left
            // untouched.
            await Mvx.IoCProvider.Resolve<ICacheService>().ClearPrivateData("operativas_destacadas.txt");
        }
    }
}
