/*
 * Wraps loan queries from the banking contract so the app can call them through one manager. Each
 * method resolves a cache service and a loan service from the MvvmCross IoC container, then hands
 * the cache service a lambda that makes the remote call. Only the loan-situation query goes
 * through GetDataCacheJaltatix with a key. The others use GetDataNoCacheJaltatix, which takes no
 * key. The manager keeps no fields, so every call works from fresh container lookups.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Its;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers.Prestamos
{
    public class ConsultasPrestamosManager : IConsultasPrestamosManager
    {
        /// <summary>
        /// Both services are resolved on every call rather than held in fields, so they must be
        /// registered in the container before any method here runs.
        /// </summary>
        public async Task<ConsultaMovimientosPrestamoResponse> ConsultaMovimientosPrestamo(ConsultaMovimientosPrestamoRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            IConsultasPrestamosService _consultasPrestamosService = Mvx.IoCProvider.Resolve<IConsultasPrestamosService>();

            // The lambda defers the service call until the cache service invokes it, and the
            // request object is captured as passed.
            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _consultasPrestamosService.ConsultaMovimientosPrestamo(request);
            });
        }

        public async Task<ConsultaCuadroAmortizacionPrestamoResponse> ConsultarCuadroAmortizacionPrestamo(string numeroPrestamo)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            IConsultasPrestamosService _consultasPrestamosService = Mvx.IoCProvider.Resolve<IConsultasPrestamosService>();

            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _consultasPrestamosService.ConsultarCuadroAmortizacionPrestamo(numeroPrestamo);
            });
        }

        public async Task<ObtenerSituacionPrestamoResponse> ObtenerSituacionPrestamo(string numeroPrestamo)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            IConsultasPrestamosService _consultasPrestamosService = Mvx.IoCProvider.Resolve<IConsultasPrestamosService>();

            // The key embeds the loan number, so each loan gets its own entry; for loan "123" the
            // key is "prestamos_situacionprestamo_123.txt".
            return await _cacheService.GetDataCacheJaltatix(
                    $"prestamos_situacionprestamo_{numeroPrestamo}.txt",
                    Constants.CACHE_SHORTER,
                    () =>
            {
                    return _consultasPrestamosService.ObtenerSituacionPrestamo(numeroPrestamo);
            }, true);
        }


        public async Task<GetPrestamosResponse> ObtenerPrestamosEFC()
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            // Unlike the other methods, this one resolves IPrestamosItsService, even though the
            // local variable reuses the loan-service name.
            IPrestamosItsService _consultasPrestamosService = Mvx.IoCProvider.Resolve<IPrestamosItsService>();

            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _consultasPrestamosService.GetPrestamos();
            });
        }
    }
}
