/*
 * Fetches leasing product detail by product number, routing the service call through the cache
 * service's GetDataNoCacheJaltatix wrapper.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Financiacion.Leasing;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix.Leasing;
using MvvmCross;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Managers
{
    public class ConsultaLeasingManager : IConsultaLeasingManager
    {
        public async Task<ObtenerDetalleProductoLeasingResponse> ObtenerDetalleProductoLeasing([AliasAs("numeroProducto")] string numeroProducto)
        {
            // Both services are resolved from the container on every call, since the class keeps
            // no fields.
            IConsultaLeasingService _leasingService = Mvx.IoCProvider.Resolve<IConsultaLeasingService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(async () =>
            {
                var response = await _leasingService.ObtenerDetalleProductoLeasing(numeroProducto);
                return response;
            });
        }
    }
}
