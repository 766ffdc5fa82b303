/*
 * Loads the currency list through a cached service call, then builds an ISO-code-to-symbol
 * dictionary and single-symbol lookups from it.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Utils;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers;

public class UtilsManager : IUtilsManager
{
    #region

    public UtilsManager()
    {
    }

    #endregion
    
    public async Task<IList<MonedaDto>> ObtenerMonedas()
    {   
        var service = Mvx.IoCProvider.Resolve<IUtilsService>();
        // The response is cached under monedas_cuentas.txt for CACHE_ONE_WEEK. Result here is a
        // property of the awaited response, and ?.ToList() turns a null Result into a null return.
        var getMonedasResponse = (await Mvx.IoCProvider.Resolve<ICacheService>()
            .GetDataCacheJaltatix<ObtenerMonedasResponse>("monedas_cuentas.txt",  Constants.CACHE_ONE_WEEK, () => service.ObtenerMonedas(), false)).Result;
        return getMonedasResponse?.ToList();
    }
    
    public Dictionary<string, string> GetListadoMonedas(IList<MonedaDto> monedas, string defValue)
    {
        var monedasOrdenadas = monedas.OrderBy(m => m.CodigoIso);
        var dicMonedas = new Dictionary<string, string>();
        // On Android, defValue is added with an empty symbol before the sorted currencies. Add
        // throws if defValue or any CodigoIso repeats or is null, and a null monedas list makes
        // OrderBy throw.
        if (App.IsAndroid())
        {
            dicMonedas.Add(defValue, string.Empty);
        }
        foreach (var entry in monedasOrdenadas)
        {
            dicMonedas.Add(entry.CodigoIso, entry.Simbolo);
        }

        return dicMonedas;
    }

    public async Task<string> GetSimboloMoneda(string codigoISO)
    {
        var monedas = await ObtenerMonedas();
        // Matching on CodigoIso is exact and case-sensitive. The method falls back to € when the
        // list is null, no code matches or the symbol is null; for example, GBP missing from the
        // list gives €.
        return monedas?.Where(m => m.CodigoIso == codigoISO).Select(m => m.Simbolo).FirstOrDefault() ?? "€";
    }
}
