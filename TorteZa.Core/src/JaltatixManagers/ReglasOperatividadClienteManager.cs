/*
 * Fetches the operations catalogues through the cache service, each stored under its own file
 * name. The two methods differ only in the cache key, the duration constant and the trailing
 * boolean passed to GetDataCacheJaltatix.
 */
using System.Threading.Tasks;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers
{
    public class ReglasOperatividadClienteManager : IReglasOperatividadClienteManager
    {
        public async Task<ObtenerCatalogoOperativasResponse> ObtenerCatalogoOperativas()
        {
            var _reglasOperatividadService = Mvx.IoCProvider.Resolve<IReglasOperatividadClienteService>();
            // The service call is wrapped in a lambda, so it runs only when the cache service
            // decides to fetch. The default catalogue below uses CACHE_LONGER and false instead.
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataCacheJaltatix("reglas_catalogo_operativas.txt", Constants.CACHE_LONG, () =>
            {
                return _reglasOperatividadService.ObtenerCatalogoOperativas();
            }, true);
            return result;
        }

        public async Task<ObtenerCatalogoOperativasPorDefectoResponse> ObtenerCatalogoOperativasPorDefecto()
        {
            var _reglasOperatividadService = Mvx.IoCProvider.Resolve<IReglasOperatividadClienteService>();
            var result = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataCacheJaltatix("reglas_catalogo_operativas_defecto.txt", Constants.CACHE_LONGER, () =>
            {
                return _reglasOperatividadService.ObtenerCatalogoOperativasPorDefecto();
            }, false);
            return result;
        }
    }
}
