/*
 * Forwards each auto-insurance request to the service resolved from the MvvmCross container, with
 * every call wrapped by the cache service. The master data, makes, countries and licence types go
 * through the cached path. That path is keyed by a file name and uses Constants.CACHE_LONG. Every
 * other call goes through the no-cache path, including the operation, simulation, pre-contract and
 * proof steps. Countries and licence types are reshaped into code-to-name maps, and the other
 * methods return the service response as is. Both services are resolved anew inside each method,
 * so the class holds no state of its own.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Seguros.Auto;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers;
public class SegurosAutoServiceManager : ISegurosAutoManager
{

    public async Task<FinalizarOperacionSeguroAutomovilResponse> FinalizarOperacion(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request)
    {
        var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var _segurosAutoService = Mvx.IoCProvider.Resolve<ISegurosAutoService>();

        // The lambda captures the request and passes it unchanged, so the cache service controls
        // when the service call runs and how its failure surfaces.
        return await _cacheService.GetDataNoCacheJaltatix(() => _segurosAutoService.FinalizarOperacion(request));
    }

    public async Task<FirmarPrecontratoSeguroAutomovilResponse> FirmarPrecontrato(Guid idOperacion)
    {
        var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var _segurosAutoService = Mvx.IoCProvider.Resolve<ISegurosAutoService>();

        // Operation-level calls such as this one, the simulation, proof and pre-contract calls are
        // addressed by the same idOperacion Guid.
        return await _cacheService.GetDataNoCacheJaltatix(() => _segurosAutoService.FirmarPrecontrato(idOperacion));
    }

    public async Task<GetAseguradorasResponse> GetAseguradorasAutomoviles()
    {
        var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var _segurosAutoService = Mvx.IoCProvider.Resolve<ISegurosAutoService>();

        return await _cacheService.GetDataNoCacheJaltatix(() => _segurosAutoService.GetAseguradorasAutomoviles());
    }

    public async Task<GetDatosDgtAutomovilResponse> GetDatosDgtAutomovil(string matricula)
    {
        var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var _segurosAutoService = Mvx.IoCProvider.Resolve<ISegurosAutoService>();

        return await _cacheService.GetDataNoCacheJaltatix(() => _segurosAutoService.GetDatosDgtAutomovil(matricula));
    }

    public async Task<GetDatosMaestrosAutomovilResponse> GetDatosMaestrosAutomovil()
    {
        var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var _segurosAutoService = Mvx.IoCProvider.Resolve<ISegurosAutoService>();
        // Unlike most methods here, the result goes through the cached path under the entry
        // "seguroauto_datosmaestros.txt" with the long cache duration, so a caller may get stored
        // data rather than a fresh service response.
        return await _cacheService.GetDataCacheJaltatix("seguroauto_datosmaestros.txt", Constants.CACHE_LONG, () => _segurosAutoService.GetDatosMaestrosAutomovil(), false);


    }

    public async Task<GetJustificanteSeguroAutomovilResponse> GetJustificante(Guid idOperacion)
    {
        var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var _segurosAutoService = Mvx.IoCProvider.Resolve<ISegurosAutoService>();

        return await _cacheService.GetDataNoCacheJaltatix(() => _segurosAutoService.GetJustificante(idOperacion));
    }

    public async Task<GetMarcasResponse> GetMarcasAutomoviles()
    {
        var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var _segurosAutoService = Mvx.IoCProvider.Resolve<ISegurosAutoService>();
        // The make list is cached like the master data, while the models for a chosen make further
        // down use the no-cache path.
        return await _cacheService.GetDataCacheJaltatix("seguroauto_marcas.txt", Constants.CACHE_LONG, () => _segurosAutoService.GetMarcasAutomoviles(), false);
    }

    public async Task<GetModalidadesResponse> GetModalidades(GetModalidadesRequest request)
    {
        var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var _segurosAutoService = Mvx.IoCProvider.Resolve<ISegurosAutoService>();

        return await _cacheService.GetDataNoCacheJaltatix(() => _segurosAutoService.GetModalidades(request));
    }

    public async Task<GetModelosResponse> GetModelosAutomoviles(string marca)
    {
        var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var _segurosAutoService = Mvx.IoCProvider.Resolve<ISegurosAutoService>();

        // Each call with a different make string goes to the no-cache path, so the model list is
        // requested anew every time.
        return await _cacheService.GetDataNoCacheJaltatix(() => _segurosAutoService.GetModelosAutomoviles(marca));
    }

    public async Task<Dictionary<string, string>> GetPaises()
    {
        var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var _segurosAutoService = Mvx.IoCProvider.Resolve<ISegurosAutoService>();

        var paises = await _cacheService.GetDataCacheJaltatix("seguroauto_paises.txt", Constants.CACHE_LONG, () => _segurosAutoService.GetPaises(), false);
        Dictionary<string, string> result = new Dictionary<string, string>();
        // On platforms other than iOS, a placeholder with key "AAA" is inserted before the real
        // countries, which gives list consumers a prompt entry they can recognise by that key.
        if (!App.IsiOS())
        {
            result.Add("AAA", "Selecciona de la lista");
        }
        // Each country adds its Codigo as key and Descripcion as value. A code repeated by the
        // service, or one equal to "AAA" on non-iOS platforms, makes Dictionary.Add throw
        // ArgumentException and the whole map is lost.
        foreach (var p in paises.Paises)
        {
            result.Add(p.Codigo, p.Descripcion);
        }

        return result;
    }

    public async Task<GetSimulacionSeguroAutomovilResponse> GetSimulacion(Guid idOperacion)
    {
        var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var _segurosAutoService = Mvx.IoCProvider.Resolve<ISegurosAutoService>();

        return await _cacheService.GetDataNoCacheJaltatix(() => _segurosAutoService.GetSimulacion(idOperacion));
    }

    public async Task<GetSimulacionesSeguroAutomovilResponse> GetSimulaciones()
    {
        var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var _segurosAutoService = Mvx.IoCProvider.Resolve<ISegurosAutoService>();

        return await _cacheService.GetDataNoCacheJaltatix(() => _segurosAutoService.GetSimulaciones());
    }

    public async Task<Dictionary<string, string>> GetTiposCarnet()
    {
        var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var _segurosAutoService = Mvx.IoCProvider.Resolve<ISegurosAutoService>();

        // This uses the same cached path as the countries, but under its own entry
        // "seguroauto_carnets.txt", so the two lists expire independently.
        var tiposCarnet = await _cacheService.GetDataCacheJaltatix("seguroauto_carnets.txt", Constants.CACHE_LONG, () => _segurosAutoService.GetTiposCarnet(), false);
        Dictionary<string, string> result = new Dictionary<string, string>();
        // The same non-iOS placeholder key "AAA" is used here with a licence-specific prompt text.
        if (!App.IsiOS())
        {
            result.Add("AAA", "Selecciona el tipo de carnet");

        }
        foreach (var p in tiposCarnet.TiposCarnet)
        {
            // The numeric Id is turned into a string key to fit the map; for example, Id 3 becomes
            // key "3", which cannot clash with the "AAA" placeholder.
            result.Add(p.Id.ToString(), p.Nombre);
        }

        return result;
    }

    public async Task<GetVersionesResponse> GetVersionesModelosAutomoviles([Refit.Query] GetVersionesRequest request)
    {
        var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var _segurosAutoService = Mvx.IoCProvider.Resolve<ISegurosAutoService>();

        return await _cacheService.GetDataNoCacheJaltatix(() => _segurosAutoService.GetVersionesModelosAutomoviles(request));
    }

    public async Task<GuardarProyectoAutomovilResponse> GuardarProyecto(GuardarProyectoAutomovilRequest request)
    {
        var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var _segurosAutoService = Mvx.IoCProvider.Resolve<ISegurosAutoService>();

        return await _cacheService.GetDataNoCacheJaltatix(() => _segurosAutoService.GuardarProyecto(request));
    }

    public async Task<IniciarOperacionSeguroAutomovilResponse> IniciarOperacion(IniciarOperacionSeguroAutomovilRequest request)
    {
        var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var _segurosAutoService = Mvx.IoCProvider.Resolve<ISegurosAutoService>();

        // The request is sent through the no-cache path, like every write-style step here (save
        // project, simulate, sign, finish).
        return await _cacheService.GetDataNoCacheJaltatix(() => _segurosAutoService.IniciarOperacion(request));
    }

    public async Task<ObtenerPrecontratoSeguroAutomovilResponse> ObtenerPrecontratoSeguroAutomovil(Guid idOperacion)
    {
        var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var _segurosAutoService = Mvx.IoCProvider.Resolve<ISegurosAutoService>();

        return await _cacheService.GetDataNoCacheJaltatix(() => _segurosAutoService.ObtenerPrecontratoSeguroAutomovil(idOperacion));
    }

    public async Task<SimularOperacionSeguroAutomovilResponse> SimularOperacionSeguroAutomovil(SimularOperacionSeguroAutomovilRequest request)
    {
        var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        var _segurosAutoService = Mvx.IoCProvider.Resolve<ISegurosAutoService>();

        return await _cacheService.GetDataNoCacheJaltatix(() => _segurosAutoService.SimularOperacionSeguroAutomovil(request));
    }


}
