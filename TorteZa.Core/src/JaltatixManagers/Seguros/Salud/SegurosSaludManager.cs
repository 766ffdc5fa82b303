/*
 * Forwards health insurance requests to ISegurosSaludService, resolving that service and
 * ICacheService from the MvvmCross IoC container on every call. ObtenerTelefonos goes through
 * GetDataCacheJaltatix with a fixed file name and the CACHE_LONGER constant, then unwraps the
 * phone list from the response. Every other method wraps its service call in a lambda passed to
 * GetDataNoCacheJaltatix and returns the wrapper's result unchanged. The class holds no fields, so
 * calls share no state here and this code enforces no order between them.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using MvvmCross;
using Newtonsoft.Json;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.JaltatixManagers.Seguros.Salud
{
    /// <summary>
    /// Implements ISegurosSaludManager with the same per-call resolution pattern as
    /// SegurosDentalManager, plus one cached lookup for phone numbers.
    /// </summary>
    public class SegurosSaludManager : ISegurosSaludManager
    {
        /// <summary>
        /// Returns the Telefonos collection rather than the whole response object.
        /// </summary>
        public async Task<IEnumerable<DatosTelefono>> ObtenerTelefonos()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var segurosService = Mvx.IoCProvider.Resolve<ISegurosSaludService>();
            // The cache key "seguros_salud_telefonos.txt" is fixed and does not vary with the user
            // or any argument, so every call uses the same cache entry name. The lambda calls
            // GetTelefonos only when the cache service invokes it.
            var result = await cacheService.GetDataCacheJaltatix(
                    "seguros_salud_telefonos.txt",
                    Constants.CACHE_LONGER,
                    () =>
                    {
                        return segurosService.GetTelefonos();
                    },
                    true);
            return result.Telefonos;

        }
        /// <summary>
        /// Unlike ObtenerTelefonos, master data goes through the no-cache wrapper with no key or
        /// duration, so each call builds a new delegate around GetDatosMaestros.
        /// </summary>
        public async Task<GetDatosMaestrosSeguroSaludResponse?> GetDatosMaestros()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroSaludService = Mvx.IoCProvider.Resolve<ISegurosSaludService>();

            // The delegate holds back the service call until GetDataNoCacheJaltatix runs it. The
            // manager returns the awaited result as is, which the return type allows to be null.
            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroSaludService.GetDatosMaestros();
            });
        }
        public async Task<GetCoberturasSeguroSaludResponse?> GetCoberturas()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroSaludService = Mvx.IoCProvider.Resolve<ISegurosSaludService>();

            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroSaludService.GetCoberturas();
            });
        }
        /// <summary>
        /// The modality request is forwarded with no null check or change; the same holds for every
        /// request-taking method below.
        /// </summary>
        public async Task<GetModalidadSeguroSaludResponse?> GetModalidad(GetModalidadSeguroSaludRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroSaludService = Mvx.IoCProvider.Resolve<ISegurosSaludService>();

            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroSaludService.GetModalidad(request);
            });
        }

        /// <summary>
        /// Simulation, saving, signing, starting and finishing all use the same no-cache path as
        /// the reads, so the manager draws no line between them.
        /// </summary>
        public async Task<SimularOperacionSeguroSaludResponse?> SimularSeguroSalud(SimularOperacionSeguroSaludRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroSaludService = Mvx.IoCProvider.Resolve<ISegurosSaludService>();

            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroSaludService.SimularSeguroSalud(request);
            });
        }

        /// <summary>
        /// Takes a health-specific IniciarSeguroSaludRequest but returns the generic
        /// IniciarOperacionResponse, a result type whose name is not tied to this product.
        /// </summary>
        public async Task<IniciarOperacionResponse?> IniciarSeguroSalud(IniciarSeguroSaludRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroSaludService = Mvx.IoCProvider.Resolve<ISegurosSaludService>();

            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroSaludService.IniciarSeguroSalud(request);
            });
        }

        /// <summary>
        /// Accepts the same FinalizarOperacionRequest type as
        /// SegurosDentalManager.FinalizarSeguroDental, so one request shape serves both managers'
        /// finish calls.
        /// </summary>
        public async Task<FinalizarSeguroSaludResponse?> FinalizarSeguroSalud(FinalizarOperacionRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroSaludService = Mvx.IoCProvider.Resolve<ISegurosSaludService>();

            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroSaludService.FinalizarSeguroSalud(request);
            });
        }

        /// <summary>
        /// GetSimulacion, GetJustificante and ObtenerPrecontratoSeguroSalud capture idOperacion in
        /// the lambda and forward it unchecked. The manager stores no ids, so the caller must keep
        /// the id it got elsewhere.
        /// </summary>
        public async Task<GetSimulacionSeguroSaludResponse?> GetSimulacion(Guid idOperacion)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroSaludService = Mvx.IoCProvider.Resolve<ISegurosSaludService>();

            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroSaludService.GetSimulacion(idOperacion);
            });
        }

        public async Task<GetSimulacionesSaludResponse?> GetSimulacionesSalud()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroSaludService = Mvx.IoCProvider.Resolve<ISegurosSaludService>();

            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroSaludService.GetSimulacionesSalud();
            });
        }

        /// <summary>
        /// The project request goes straight to GuardarProyecto. The manager neither reads nor
        /// fills in any of its fields, so anything the service needs must already be set by the
        /// caller.
        /// </summary>
        public async Task<GuardarProyectoSeguroSaludResponse?> GuardarProyecto(GuardarProyectoSeguroSaludRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroSaludService = Mvx.IoCProvider.Resolve<ISegurosSaludService>();

            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroSaludService.GuardarProyecto(request);
            });
        }

        public async Task<ObtenerJustificanteSeguroSaludResponse?> GetJustificante(Guid idOperacion)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroSaludService = Mvx.IoCProvider.Resolve<ISegurosSaludService>();

            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroSaludService.GetJustificante(idOperacion);
            });
        }

        public async Task<ObtenerPrecontratoSeguroSaludResponse?> ObtenerPrecontratoSeguroSalud(Guid idOperacion)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroSaludService = Mvx.IoCProvider.Resolve<ISegurosSaludService>();

            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroSaludService.ObtenerPrecontratoSeguroSalud(idOperacion);
            });
        }

        /// <summary>
        /// Signing goes through the same wrapper. The manager does not check that
        /// ObtenerPrecontratoSeguroSalud ran first, and it carries no data between the two calls.
        /// </summary>
        public async Task<FirmarPrecontratoSeguroSaludResponse?> FirmarPrecontractualSeguroSalud(FirmarPrecontratoSeguroSaludRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroSaludService = Mvx.IoCProvider.Resolve<ISegurosSaludService>();

            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroSaludService.FirmarPrecontractualSeguroSalud(request);
            });
        }
    }
}
