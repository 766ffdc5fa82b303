/*
 * Fetches renting product detail by product id, routing the service call through the cache
 * service's GetDataNoCacheJaltatix wrapper.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Financiacion.Renting;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix.Renting;
using MvvmCross;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Managers
{
    public class ConsultaRentingManager : IConsultaRentingManager
    {
        public async Task<GetDetalleRentingResponse> GetDetalleRenting([AliasAs("idProducto")] string idProducto)
        {
            // Both services are resolved from the container on every call, since the class keeps
            // no fields.
            IConsultaRentingService _rentingService = Mvx.IoCProvider.Resolve<IConsultaRentingService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(async () =>
            {
                var response = await _rentingService.GetDetalleRenting(idProducto);
                return response;
            });
        }
    }
}
