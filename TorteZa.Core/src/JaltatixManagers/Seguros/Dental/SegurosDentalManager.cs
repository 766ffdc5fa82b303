/*
 * Forwards each dental insurance request from the app to the dental service, sending every call
 * through the cache service's GetDataNoCacheJaltatix wrapper. Each public method resolves
 * ICacheService and ISegurosDentalService from the MvvmCross IoC container when it is called. It
 * then builds a lambda that calls the matching service method with the caller's arguments
 * unchanged, and returns whatever the wrapper yields. The class keeps no fields, so calls share no
 * state here and this code enforces no order between them; any sequencing of operations is up to
 * the caller.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using MvvmCross;
using Newtonsoft.Json;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.JaltatixManagers.Seguros.Dental
{
    /// <summary>
    /// Implements ISegurosDentalManager. Because it holds no fields and looks up its dependencies
    /// on each call, an instance carries nothing from one call to the next.
    /// </summary>
    public class SegurosDentalManager : ISegurosDentalManager
    {
        /// <summary>
        /// Both services are resolved on every call rather than stored, so the call uses whatever
        /// registrations the container holds at that moment.
        /// </summary>
        public async Task<GetDatosMaestrosSeguroDentalResponse?> ObtenerDatosMaestros()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroDentalService = Mvx.IoCProvider.Resolve<ISegurosDentalService>();
            // The service call sits inside a lambda, so no request starts on this line. It runs
            // only when GetDataNoCacheJaltatix invokes the delegate, and the awaited result, which
            // the nullable return type allows to be null, is handed back unchanged.
            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroDentalService.ObtenerDatosMaestros();
            });
        }

        public async Task<GetSimulacionesSeguroDentalResponse?> ObtenerSimulacionesSeguroDental()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroDentalService = Mvx.IoCProvider.Resolve<ISegurosDentalService>();
            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroDentalService.ObtenerSimulacionesSeguroDental();
            });
        }

        /// <summary>
        /// The idOperacion Guid is captured by the lambda and passed through as is. The manager
        /// does no check on it before forwarding.
        /// </summary>
        public async Task<GetSimulacionSeguroDentalResponse?> ObtenerSimulacion(Guid idOperacion)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroDentalService = Mvx.IoCProvider.Resolve<ISegurosDentalService>();
            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroDentalService.ObtenerSimulacion(idOperacion);
            });
        }

        /// <summary>
        /// The request object goes to the service with no null check or transformation in the
        /// manager; every request-taking method below works the same way.
        /// </summary>
        public async Task<GetModalidadSeguroDentalResponse?> ObtenerModalidadSeguroDental(GetModalidadSeguroDentalRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroDentalService = Mvx.IoCProvider.Resolve<ISegurosDentalService>();
            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroDentalService.ObtenerModalidadSeguroDental(request);
            });
        }

        public async Task<GetCoberturasSeguroDentalResponse?> ObtenerCoberturasSeguroDental()
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroDentalService = Mvx.IoCProvider.Resolve<ISegurosDentalService>();
            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroDentalService.ObtenerCoberturasSeguroDental();
            });
        }

        /// <summary>
        /// Saving, simulating, signing, starting and finishing go through the same no-cache wrapper
        /// as the read methods, so the manager handles them all the same way.
        /// </summary>
        public async Task<GuardarProyectoSeguroDentalResponse?> GuardarProyectoSeguroDental(GuardarProyectoSeguroDentalRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroDentalService = Mvx.IoCProvider.Resolve<ISegurosDentalService>();
            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroDentalService.GuardarProyectoSeguroDental(request);
            });
        }

        public async Task<SimularOperacionSeguroDentalResponse?> SimularOperacionSeguroDental(SimularOperacionSeguroDentalRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroDentalService = Mvx.IoCProvider.Resolve<ISegurosDentalService>();
            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroDentalService.SimularOperacionSeguroDental(request);
            });
        }

        public async Task<GetPrecontratoSeguroDentalResponse?> ObtenerPrecontratoSeguroDental(Guid idOperacion)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroDentalService = Mvx.IoCProvider.Resolve<ISegurosDentalService>();
            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroDentalService.ObtenerPrecontratoSeguroDental(idOperacion);
            });
        }

        /// <summary>
        /// Signing uses the same wrapper as every other call. The manager does not check that
        /// ObtenerPrecontratoSeguroDental ran first, and it carries no data between the two calls.
        /// </summary>
        public async Task<FirmarPrecontratoSeguroDentalResponse?> FirmarPrecontratoSeguroDental(FirmarPrecontratoSeguroDentalRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroDentalService = Mvx.IoCProvider.Resolve<ISegurosDentalService>();
            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroDentalService.FirmarPrecontratoSeguroDental(request);
            });
        }

        /// <summary>
        /// This returns IniciarOperacionSeguroDentalResponse. SegurosSaludManager's start method
        /// returns the generic IniciarOperacionResponse instead, so code using both managers
        /// handles different result types here.
        /// </summary>
        public async Task<IniciarOperacionSeguroDentalResponse?> IniciarSeguroDental(IniciarOperacionSeguroDentalRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroDentalService = Mvx.IoCProvider.Resolve<ISegurosDentalService>();
            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroDentalService.IniciarSeguroDental(request);
            });
        }

        /// <summary>
        /// Takes FinalizarOperacionRequest, a request type not named for dental.
        /// SegurosSaludManager.FinalizarSeguroSalud accepts the same type.
        /// </summary>
        public async Task<FinalizarOperacionSeguroDentalResponse?> FinalizarSeguroDental(FinalizarOperacionRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroDentalService = Mvx.IoCProvider.Resolve<ISegurosDentalService>();
            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroDentalService.FinalizarSeguroDental(request);
            });
        }

        /// <summary>
        /// Like the other Guid-based methods, this forwards idOperacion untouched. The manager
        /// keeps no record of started or finished operations, so the caller must supply the id.
        /// </summary>
        public async Task<GetJustificanteSeguroDentalResponse?> ObtenerJustificanteSeguroDental(Guid idOperacion)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _seguroDentalService = Mvx.IoCProvider.Resolve<ISegurosDentalService>();
            return await cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _seguroDentalService.ObtenerJustificanteSeguroDental(idOperacion);
            });
        }
    }
}
