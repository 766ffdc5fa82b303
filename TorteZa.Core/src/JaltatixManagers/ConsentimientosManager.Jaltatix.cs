/*
 * Passes consent operations to IConsentimientosService: listing the available consents,
 * downloading one, starting a consent operation, finalizing it and fetching its receipt. Each
 * method resolves the cache service and the consent service from the MvvmCross IoC container on
 * every call. It wraps the service call in a delegate, hands it to GetDataNoCacheJaltatix, and
 * returns the awaited result unchanged, so a null result reaches the caller. The manager keeps no
 * fields, so callers must pass the request or operation id themselves at each step.
 */
using TorteZa.Core.JaltatixManagers.Consentimientos;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers
{
    public class ConsentimientosManager : IConsentimientosManager
    {
        public async Task<GetConsentimientosDisponiblesResponse?> GetConsentimientosDisponibles()
        {
            // Services are resolved inside each method instead of being stored, so every call uses
            // whatever instances the container hands out at that moment.
            var _cache = Mvx.IoCProvider.Resolve<ICacheService>();
            var _consentimientosService = Mvx.IoCProvider.Resolve<IConsentimientosService>();

            // The service call sits inside a lambda, so it runs only when GetDataNoCacheJaltatix
            // invokes it and not when the lambda is created.
            var response = await _cache.GetDataNoCacheJaltatix(() =>
            {
                return _consentimientosService.GetConsentimientosDisponibles();
            });

            return response;
        }

        public async Task<DescargaConsentimientoResponse?> DescargaConsentimiento(DescargaConsentimientoRequest request)
        {
            var _cache = Mvx.IoCProvider.Resolve<ICacheService>();
            var _consentimientosService = Mvx.IoCProvider.Resolve<IConsentimientosService>();

            var response = await _cache.GetDataNoCacheJaltatix(() =>
            {
                return _consentimientosService.DescargaConsentimiento(request);
            });

            return response;
        }

        public async Task<InicioConsentimientoResponse?> InicioConsentimiento(InicioConsentimientoRequest request)
        {
            var _cache = Mvx.IoCProvider.Resolve<ICacheService>();
            var _consentimientosService = Mvx.IoCProvider.Resolve<IConsentimientosService>();

            var response = await _cache.GetDataNoCacheJaltatix(() =>
            {
                return _consentimientosService.InicioConsentimiento(request);
            });

            return response;
        }

        /// <summary>
        /// This uses the shared FinalizarOperacionRequest, the same request type that
        /// ContratarCuentaConTuCasaManager builds from an OperacionFirmaFinalizar, so one request
        /// shape serves both flows.
        /// </summary>
        public async Task<FinalizacionConsentimientosResponse?> FinalizacionConsentimientos(FinalizarOperacionRequest request)
        {
            var _cache = Mvx.IoCProvider.Resolve<ICacheService>();
            var _consentimientosService = Mvx.IoCProvider.Resolve<IConsentimientosService>();

            var response = await _cache.GetDataNoCacheJaltatix(() =>
            {
                return _consentimientosService.FinalizacionConsentimientos(request);
            });

            return response;
        }

        /// <summary>
        /// No request object is built here; the operation is identified only by the Guid, which
        /// goes straight to the service.
        /// </summary>
        public async Task<JustificanteConsentimientosResponse?> JustificanteOperacionConsentimientos(Guid idOperacion)
        {
            var _cache = Mvx.IoCProvider.Resolve<ICacheService>();
            var _consentimientosService = Mvx.IoCProvider.Resolve<IConsentimientosService>();

            var response = await _cache.GetDataNoCacheJaltatix(() =>
            {
                return _consentimientosService.JustificanteOperacionConsentimientos(idOperacion);
            });

            return response;
        }
    }
}
