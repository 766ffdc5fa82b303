/*
 * Two health-insurance queries, one for detail and one for policy, each pass their request
 * unchanged to the resolved IConsultasSegurosSaludService inside a lambda given to
 * ICacheService.GetDataNoCacheJaltatix, and return the awaited result. The class keeps no state:
 * both services are resolved from the MvvmCross IoC container on every call, so they must be
 * registered before either method runs.
 */
using System.Threading.Tasks;
using MvvmCross;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Consultas;

namespace TorteZa.Core.JaltatixManagers.Seguros.Salud
{
    public class ConsultasSegurosSaludManager : IConsultasSegurosSaludManager
    {
        public async Task<GetDetalleSeguroSaludResponse> GetDetalleSeguroSalud(GetDetalleSeguroSaludRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _consultasSegurosSaludService = Mvx.IoCProvider.Resolve<IConsultasSegurosSaludService>();
            // The service call is wrapped in a lambda rather than made here, so the cache service
            // decides when, and whether, the request is sent.
            return await cacheService.GetDataNoCacheJaltatix<GetDetalleSeguroSaludResponse>(() =>
            {
                return _consultasSegurosSaludService.GetDetalleSeguroSalud(request);
            });
        }

        public async Task<GetPolizaSeguroSaludResponse> GetPolizaSeguroSalud(GetPolizaSeguroSaludRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _consultasSegurosSaludService = Mvx.IoCProvider.Resolve<IConsultasSegurosSaludService>();
            return await cacheService.GetDataNoCacheJaltatix<GetPolizaSeguroSaludResponse>(() =>
            {
                return _consultasSegurosSaludService.GetPolizaSeguroSalud(request);
            });
        }
    }
}
