/*
 * Returns the ListadoDepositos response for an account number. IDepositosService and ICacheService
 * are resolved on each call, and the service request runs through GetDataNoCacheJaltatix as a
 * lambda. The numero argument is passed through unchanged.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Depositos;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using Refit;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Depositos
{
    public class DepositosManager : IDepositosManager
    {

        public async Task<ListadoDepositosResponse> ListadoDepositos([AliasAs("cuenta")] string numero)
        {
            IDepositosService _depositosService = Mvx.IoCProvider.Resolve<IDepositosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => { return _depositosService.ListadoDepositos(numero); });
        }
    }
}
