/*
 * Resolves the cache and car insurance query services from the MvvmCross container on each call,
 * then sends the request to the query service through the cache service's no-cache path.
 */
using System.Threading.Tasks;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Consultas;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Car insurance queries; neither detail nor policy is cached, each call goes to the service.
    /// </summary>
    public class ConsultasSegurosAutoManager : IConsultasSegurosAutoManager
    {
        /// <summary>
        /// The request is passed through unchanged.
        /// </summary>
        public async Task<GetDetalleSeguroAutomovilResponse> GetDetalleSeguroAutomovil(GetDetalleSeguroAutomovilRequest request)
        {
            // Services are resolved per call rather than held in fields, so each call uses
            // whatever the container has registered at that moment.
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var _consultasSegurosAutoService = Mvx.IoCProvider.Resolve<IConsultasSegurosAutoService>();
            // The service call is passed as a lambda, so the request is only sent if the cache
            // service invokes it.
            var result = await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _consultasSegurosAutoService.GetDetalleSeguroAutomovil(request);
            });

            return result;
        }

        /// <summary>
        /// Follows the same resolve-and-wrap path as the detail query, only calling the policy
        /// operation.
        /// </summary>
        public async Task<GetPolizaSeguroAutomovilResponse> GetPolizaSeguroAutomovil(GetPolizaSeguroAutomovilRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var _consultasSegurosAutoService = Mvx.IoCProvider.Resolve<IConsultasSegurosAutoService>();
            var result = await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _consultasSegurosAutoService.GetPolizaSeguroAutomovil(request);
            });

            return result;
        }
    }
}
