/*
 * Lists the user's contracts and the holders of one contract. Each method resolves
 * IContratosService and ICacheService from the MvvmCross container per call and passes the service
 * call as a lambda to GetDataNoCacheJaltatix, returning its response unchanged. No state is kept.
 */
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers.Usuario
{
    public class ContratosManager : IContratosManager
    {
        public async Task<GetContratosResponse> GetContratos()
        {
            var condicionesUSoNegocioService = Mvx.IoCProvider.Resolve<IContratosService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            return await cacheService.GetDataNoCacheJaltatix(() => condicionesUSoNegocioService.GetContratos());
        }
        /// <summary>
        /// codigoContrato goes straight into the service call with no check for null or empty.
        /// </summary>
        public async Task<GetTitularesContratoResponse> GetTitularesContrato(string codigoContrato)
        {
            var _contratosService = Mvx.IoCProvider.Resolve<IContratosService>();
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            return await cacheService.GetDataNoCacheJaltatix(() => _contratosService.GetTitularesContrato(codigoContrato));
        }
    }
}
