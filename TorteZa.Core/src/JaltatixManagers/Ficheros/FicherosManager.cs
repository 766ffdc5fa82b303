/*
 * Looks up a file's detail by operation Guid, resolving the files service from MvvmCross and
 * routing the call as a delegate through the cache service's no-cache Jaltatix path.
 */
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Ficheros;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Ficheros
{
    public class FicherosManager : IFicherosManager
    {
        public async Task<GetDetalleFicheroByIdOperacionResponse> GetDetalleFichero(Guid idOperacion)
        {
            var _ficherosService = MvvmCross.Mvx.IoCProvider.Resolve<IFicherosService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
                _ficherosService.GetDetalleFichero(idOperacion));
        }
    }
}
