/*
 * Forwards each Bizum ID call to its service, resolving that service and the cache service from
 * the MvvmCross IoC container on every call and running the call as a lambda through
 * GetDataNoCacheJaltatix. No state is kept here. Acceptance is a start and finish pair with a
 * receipt query afterwards. Denial and revocation are single calls with no signing step.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID;
using MvvmCross;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;

namespace TorteZa.Core.JaltatixManagers.BizumID
{
    /// <summary>
    /// The consents the customer gives shops to sign in with Bizum ID: counted, detailed, accepted
    /// (a signed operation), denied and revoked through the Bizum ID service, always live.
    /// </summary>
    public class BizumIdManager : IBizumIdManager
    {
        public Task<ObtenerNumeroConsentimientosBizumIDResponse> ObtenerNumeroConsentimientosBizumId(ObtenerNumeroConsentimientosBizumIDRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<IBizumIdService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.ObtenerNumeroConsentimientosBizumId(request));
        }

        public Task<ObtenerDetalleConsentimientoBizumIDResponse> ObtenerDetalleConsentimientoBizumId(ObtenerDetalleConsentimientoBizumIDRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<IBizumIdService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.ObtenerDetalleConsentimientoBizumId(request));
        }

        public Task<ObtenerDetalleConexionesBizumIDResponse> ObtenerDetalleConexionesBizumId(ObtenerDetalleConexionesBizumIDRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<IBizumIdService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.ObtenerDetalleConexionesBizumId(request));
        }

        /// <summary>
        /// The start returns the generic IniciarOperacionResponse, while the finish below returns
        /// an acceptance-specific type from the shared FinalizarOperacionRequest.
        /// </summary>
        public Task<IniciarOperacionResponse> IniciarAceptacionConsentimientoBizumId(IniciarAceptacionConsentimientoBizumIDRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<IBizumIdService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.IniciarAceptacionConsentimientoBizumId(request));
        }

        public Task<FinalizarAceptacionConsentimientoBizumIDResponse> FinalizarAceptacionConsentimientoBizumId(FinalizarOperacionRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<IBizumIdService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.FinalizarAceptacionConsentimientoBizumId(request));
        }

        /// <summary>
        /// The only method here taking a bare Guid rather than a request object: the acceptance
        /// receipt is looked up by the operation id alone.
        /// </summary>
        public Task<ObtenerJustificanteAceptacionConsentimientoBizumIDResponse> ObtenerJustificanteAceptacionConsentimientoBizumID(Guid idOperacion)
        {
            var service = Mvx.IoCProvider.Resolve<IBizumIdService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.ObtenerJustificanteAceptacionConsentimientoBizumID(idOperacion));
        }

        /// <summary>
        /// Denial and revocation each finish in one call, unlike acceptance, which needs the start
        /// and finish pair above.
        /// </summary>
        public Task<DenegarConsentimientoBizumIDResponse> DenegarConsentimientoBizumID(DenegarConsentimientoBizumIDRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<IBizumIdService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.DenegarConsentimientoBizumID(request));
        }

        public Task<RevocarConsentimientoBizumIDResponse> RevocarConsentimientoBizumID(RevocarConsentimientoBizumIDRequest request)
        {
            var service = Mvx.IoCProvider.Resolve<IBizumIdService>();
            return Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => service.RevocarConsentimientoBizumID(request));
        }
    }
}
