/*
 * Sends home-insurance detail and policy requests to IConsultasSegurosHogarService, resolving that
 * service and ICacheService from the MvvmCross container on every call and running the service
 * call through GetDataNoCacheJaltatix, whose response is returned unchanged.
 */
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix.Seguros.Hogar;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar.Consultas;
using MvvmCross;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public class ConsultasSegurosHogarManager : IConsultasSegurosHogarManager
    {
        public async Task<GetDetalleSeguroHogarResponse> GetDetalleSeguroHogar(GetDetalleSeguroHogarRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _consultasSegurosHogarService = Mvx.IoCProvider.Resolve<IConsultasSegurosHogarService>();
            // The lambda defers the service call so that GetDataNoCacheJaltatix decides when it
            // runs; the request object is captured and forwarded exactly as given.
            var response = await cacheService.GetDataNoCacheJaltatix(() => _consultasSegurosHogarService.GetDetalleSeguroHogar(request));
            return response;
        }

        public async Task<GetPolizaSeguroHogarResponse> GetPolizaSeguroHogar(GetPolizaSeguroHogarRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _consultasSegurosHogarService = Mvx.IoCProvider.Resolve<IConsultasSegurosHogarService>();
            var response = await cacheService.GetDataNoCacheJaltatix(() => _consultasSegurosHogarService.GetPolizaSeguroHogar(request));
            return response;
        }
    }
}
