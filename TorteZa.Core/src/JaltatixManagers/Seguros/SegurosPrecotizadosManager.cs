/*
 * Fetches a ConsultarOfertaPrecotizadosHogarResponse, resolving both services from the MvvmCross
 * container on every call and keeping no state.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Precotizados;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix.Seguros.Precotizados;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers.Seguros
{
    public class SegurosPrecotizadosManager : ISegurosPrecotizadosManager
    {
        public async Task<ConsultarOfertaPrecotizadosHogarResponse> ConsultarOfertaPrecotizadoHogar()
        {
            var _segurosHogarService = Mvx.IoCProvider.Resolve<ISegurosPrecotizadosService>();
            // The service call is wrapped in a lambda, so it runs only when GetDataNoCacheJaltatix
            // invokes that delegate.
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _segurosHogarService.ConsultarOfertaPrecotizadoHogar());
        }
    }
}
