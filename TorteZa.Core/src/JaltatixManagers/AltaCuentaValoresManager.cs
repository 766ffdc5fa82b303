/*
 * Forwards each AltaCuentaValores operation (simulate, start, fetch documents, sign, finalise,
 * account info and receipt) to IAltaCuentaValoresService, routing every call through
 * ICacheService.GetDataNoCacheJaltatix. The manager keeps no state: each method resolves both the
 * service and the cache service from the MvvmCross container at call time. Both must therefore be
 * registered before the first call, and a later re-registration is picked up on the next call. The
 * service call is wrapped in a lambda rather than invoked directly, so it runs only when the cache
 * service invokes the delegate, and the awaited result is what the method returns.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Valores;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers;

public class AltaCuentaValoresManager : IAltaCuentaValoresManager
{
    /// <summary>
    /// The caller builds the whole FinalizarOperacionRequest, and the lambda captures it and passes
    /// it to the service as is, with nothing added or checked here.
    /// </summary>
    public async Task<FinalizarAltaCuentaValoresResponse> FinalizarAltaCuentaValores(FinalizarOperacionRequest request)
    {
        // The service is resolved before the lambda is built, so the delegate closes over an
        // already-resolved instance, but the container lookup still happens on every call.
        var _altaCuentaValoresService = Mvx.IoCProvider.Resolve<IAltaCuentaValoresService>();
        return await Mvx.IoCProvider.Resolve<ICacheService>()
            .GetDataNoCacheJaltatix<FinalizarAltaCuentaValoresResponse>(
                () => _altaCuentaValoresService.FinalizarAltaCuentaValores(request));
    }

    /// <summary>
    /// Only the operation Guid is passed in; no request object is built here, and the id is
    /// captured by the lambda and forwarded to the service.
    /// </summary>
    public async Task<FirmarDocumentosPrevioAltaCuentaValoresResponse> FirmarDocumentosPrevioAltaCuentaValores(
        Guid idOperacion)
    {
        var _altaCuentaValoresService = Mvx.IoCProvider.Resolve<IAltaCuentaValoresService>();
        return await Mvx.IoCProvider.Resolve<ICacheService>()
            .GetDataNoCacheJaltatix<FirmarDocumentosPrevioAltaCuentaValoresResponse>(() =>
                _altaCuentaValoresService.FirmarDocumentosPrevioAltaCuentaValores(idOperacion));
    }

    public async Task<IniciarOperacionResponse> IniciarAltaCuentaValores(IniciarAltaCuentaValoresRequest request)
    {
        var _altaCuentaValoresService = Mvx.IoCProvider.Resolve<IAltaCuentaValoresService>();
        return await Mvx.IoCProvider.Resolve<ICacheService>()
            .GetDataNoCacheJaltatix<IniciarOperacionResponse>(() =>
                _altaCuentaValoresService.IniciarAltaCuentaValores(request));
    }

    /// <summary>
    /// ObtenerAnexo, ObtenerContrato, ObtenerPreAnexo and ObtenerPreContrato all return
    /// ObtenerDocumentoAltaCuentaValoresResponse and differ only in which service method receives
    /// the Guid.
    /// </summary>
    public async Task<ObtenerDocumentoAltaCuentaValoresResponse> ObtenerAnexoAltaCuentaValores(Guid idOperacion)
    {
        var _altaCuentaValoresService = Mvx.IoCProvider.Resolve<IAltaCuentaValoresService>();
        return await Mvx.IoCProvider.Resolve<ICacheService>()
            .GetDataNoCacheJaltatix<ObtenerDocumentoAltaCuentaValoresResponse>(() =>
                _altaCuentaValoresService.ObtenerAnexoAltaCuentaValores(idOperacion));
    }

    public async Task<ObtenerDocumentoAltaCuentaValoresResponse> ObtenerContratoAltaCuentaValores(Guid idOperacion)
    {
        var _altaCuentaValoresService = Mvx.IoCProvider.Resolve<IAltaCuentaValoresService>();
        return await Mvx.IoCProvider.Resolve<ICacheService>()
            .GetDataNoCacheJaltatix<ObtenerDocumentoAltaCuentaValoresResponse>(() =>
                _altaCuentaValoresService.ObtenerContratoAltaCuentaValores(idOperacion));
    }

    public async Task<ObtenerDocumentoAltaCuentaValoresResponse> ObtenerPreAnexoAltaCuentaValores(Guid idOperacion)
    {
        var _altaCuentaValoresService = Mvx.IoCProvider.Resolve<IAltaCuentaValoresService>();
        return await Mvx.IoCProvider.Resolve<ICacheService>()
            .GetDataNoCacheJaltatix<ObtenerDocumentoAltaCuentaValoresResponse>(() =>
                _altaCuentaValoresService.ObtenerPreAnexoAltaCuentaValores(idOperacion));
    }

    public async Task<ObtenerDocumentoAltaCuentaValoresResponse> ObtenerPreContratoAltaCuentaValores(Guid idOperacion)
    {
        var _altaCuentaValoresService = Mvx.IoCProvider.Resolve<IAltaCuentaValoresService>();
        return await Mvx.IoCProvider.Resolve<ICacheService>()
            .GetDataNoCacheJaltatix<ObtenerDocumentoAltaCuentaValoresResponse>(() =>
                _altaCuentaValoresService.ObtenerPreContratoAltaCuentaValores(idOperacion));
    }

    /// <summary>
    /// No cache key or lifetime is passed here, unlike the GetDataCacheJaltatix calls in
    /// UtilsManager and VideosTutorialesManager, which supply a file name and a duration constant.
    /// </summary>
    public async Task<SimularAltaCuentaValoresResponse> SimularAltaCuentaValores(SimularAltaCuentaValoresRequest request)
    {
        var _altaCuentaValoresService = Mvx.IoCProvider.Resolve<IAltaCuentaValoresService>();
        return await Mvx.IoCProvider.Resolve<ICacheService>()
            .GetDataNoCacheJaltatix<SimularAltaCuentaValoresResponse>(() =>
                _altaCuentaValoresService.SimularAltaCuentaValores(request));
    }

    /// <summary>
    /// The account is identified by a string here, not a Guid as in the document methods, and it is
    /// forwarded without any null or empty check.
    /// </summary>
    public async Task<GetInformacionCuentaValoresResponse> GetInformacionCuentaValores(string idCuentaValor)
    {
        var _altaCuentaValoresService = Mvx.IoCProvider.Resolve<IAltaCuentaValoresService>();
        return await Mvx.IoCProvider.Resolve<ICacheService>()
            .GetDataNoCacheJaltatix<GetInformacionCuentaValoresResponse>(() =>
                _altaCuentaValoresService.GetInformacionCuentaValores(idCuentaValor));
    }

    /// <summary>
    /// The request is forwarded without inspection, so any validation of it is left to the service.
    /// </summary>
    public async Task<GetJustificanteValoresResponse> GetJustificanteCuentaValores(GetJustificanteValoresRequest request)
    {
        var _altaCuentaValoresService = Mvx.IoCProvider.Resolve<IAltaCuentaValoresService>();
        return await Mvx.IoCProvider.Resolve<ICacheService>()
            .GetDataNoCacheJaltatix<GetJustificanteValoresResponse>(() =>
                _altaCuentaValoresService.GetJustificanteCuentaValores(request));
    }
}
