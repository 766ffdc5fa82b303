/*
 * Forwards each direct-debit subscription request (approve, deny, cancel, query) to
 * IGestionSuscripcionPagosDirectosService through ICacheService.GetDataNoCacheJaltatix and returns
 * what that call yields. Every method resolves both dependencies from the MvvmCross container
 * itself, so the class has no fields and keeps no state between calls. Approval, denial and
 * cancellation each have a start method returning IniciarOperacionResponse and a finish method
 * taking a FinalizarOperacionRequest, but nothing here makes a start come before its finish. There
 * is no try/catch, so an exception from resolution, the cache layer or the service reaches the
 * caller unchanged.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.SuscripcionesCobrosDirectos;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Thin layer over the direct-debit subscription service. Every call goes through
    /// GetDataNoCacheJaltatix, so results are never read from or stored in the cache; a repeated
    /// approve, deny or cancel reaches the service again.
    /// </summary>
    public class GestionSuscripcionPagosDirectosManager : IGestionSuscripcionPagosDirectosManager
    {

        /// <summary>
        /// Starts an approval by passing the request through untouched. The result type is the same
        /// IniciarOperacionResponse that the denial and cancellation starts return.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarOperacionAprobacionPagoSuscripcion(IniciarAprobacionPagoSuscripcionRequest request)
        {
            // Resolved on every call rather than kept in a field. If either interface is not
            // registered, Resolve throws before any service call is made.
            IGestionSuscripcionPagosDirectosService _gestionSuscripcionYPagosDirectosService = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosService>();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // The service call sits in a lambda, so it runs only when GetDataNoCacheJaltatix
            // invokes the delegate. The closure captures the request, and the awaited result is
            // returned as is.
            return await _cacheService.GetDataNoCacheJaltatix<IniciarOperacionResponse>(() =>
            {
                return _gestionSuscripcionYPagosDirectosService.IniciarOperacionAprobacionPagoSuscripcion(request);
            });
        }

        /// <summary>
        /// Finishes an approval. It takes the generic FinalizarOperacionRequest rather than an
        /// approval-specific type, which is the same parameter type used to finish a denial or a
        /// cancellation.
        /// </summary>
        public async Task<FinalizarAprobacionPagoSuscripcionResponse> FinalizarOperacionAprobacionPagoSuscripcion(FinalizarOperacionRequest request)
        {
            IGestionSuscripcionPagosDirectosService _gestionSuscripcionYPagosDirectosService = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosService>();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cacheService.GetDataNoCacheJaltatix<FinalizarAprobacionPagoSuscripcionResponse>(() =>
            {
                return _gestionSuscripcionYPagosDirectosService.FinalizarOperacionAprobacionPagoSuscripcion(request);
            });
        }

        /// <summary>
        /// Starts a denial with its own request type and returns the shared
        /// IniciarOperacionResponse.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarOperacionDenegacionPagoSuscripcion(IniciarDenegacionPagoSuscripcionRequest request)
        {
            IGestionSuscripcionPagosDirectosService _gestionSuscripcionYPagosDirectosService = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosService>();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cacheService.GetDataNoCacheJaltatix<IniciarOperacionResponse>(() =>
            {
                return _gestionSuscripcionYPagosDirectosService.IniciarOperacionDenegacionPagoSuscripcion(request);
            });
        }

        public async Task<FinalizarDenegacionPagoSuscripcionResponse> FinalizarOperacionDenegacionPagoSuscripcion(FinalizarOperacionRequest request)
        {
            IGestionSuscripcionPagosDirectosService _gestionSuscripcionYPagosDirectosService = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosService>();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cacheService.GetDataNoCacheJaltatix<FinalizarDenegacionPagoSuscripcionResponse>(() =>
            {
                return _gestionSuscripcionYPagosDirectosService.FinalizarOperacionDenegacionPagoSuscripcion(request);
            });
        }

        /// <summary>
        /// A single-call denial with no start/finish pair. It forwards the unchanged request to the
        /// service's DenegarOperacionDenegacionPagoSuscripcion.
        /// </summary>
        public async Task<DenegarOperacionPagoSuscripcionResponse> DenegarOperacionPagoSuscripcion(DenegarOperacionPagoSuscripcionRequest request)
        {
            IGestionSuscripcionPagosDirectosService _gestionSuscripcionYPagosDirectosService = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosService>();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cacheService.GetDataNoCacheJaltatix<DenegarOperacionPagoSuscripcionResponse>(() =>
            {
                return _gestionSuscripcionYPagosDirectosService.DenegarOperacionDenegacionPagoSuscripcion(request);
            });
        }

        /// <summary>
        /// Starts a cancellation; FinalizarOperacionCancelacionPagoSuscripcion is its finishing
        /// step.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarOperacionCancelacionPagoSuscripcion(IniciarCancelarPagoSuscripcionRequest request)
        {
            IGestionSuscripcionPagosDirectosService _gestionSuscripcionYPagosDirectosService = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosService>();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cacheService.GetDataNoCacheJaltatix<IniciarOperacionResponse>(() =>
            {
                return _gestionSuscripcionYPagosDirectosService.IniciarOperacionCancelacionPagoSuscripcion(request);
            });
        }

        public async Task<FinalizarCancelacionPagoSuscripcionResponse> FinalizarOperacionCancelacionPagoSuscripcion(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.FinalizarOperacionRequest request)
        {
            IGestionSuscripcionPagosDirectosService _gestionSuscripcionYPagosDirectosService = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosService>();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cacheService.GetDataNoCacheJaltatix<FinalizarCancelacionPagoSuscripcionResponse>(() =>
            {
                return _gestionSuscripcionYPagosDirectosService.FinalizarOperacionCancelacionPagoSuscripcion(request);
            });
        }

        /// <summary>
        /// Queries a subscription payment by sending the request to the service. The response is
        /// neither inspected nor altered here.
        /// </summary>
        public async Task<ConsultarPagoSuscripcionCobrosDirectosResponse> ConsultarPagoSuscripcionCobrosDirectos(ConsultarPagoSuscripcionCobrosDirectosRequest request)
        {
            IGestionSuscripcionPagosDirectosService _gestionSuscripcionYPagosDirectosService = Mvx.IoCProvider.Resolve<IGestionSuscripcionPagosDirectosService>();
            ICacheService _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cacheService.GetDataNoCacheJaltatix<ConsultarPagoSuscripcionCobrosDirectosResponse>(() =>
            {
                return _gestionSuscripcionYPagosDirectosService.ConsultarPagoSuscripcionCobrosDirectos(request);
            });
        }




    }
}
