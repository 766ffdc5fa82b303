/*
 * Passes tax-payment operations through to the tax service, one method per service call, with no
 * state kept between calls. The calls cover the fee, tax and receipt payment flow (start, finish,
 * leave pending, continue pending, delete), its receipts, the operation list and details, and a
 * matching cancellation flow. They also cover detail lookups for Social Security and AEAT payments
 * and cancellations. Each method takes either a request object or the operation's Guid and returns
 * the service's typed response.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AEAT;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AnulacionTasasTributosRecibos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.SeguridadSocial;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Thin wrapper over IImpuestosService. Each method resolves the service and the cache service
    /// from the MvvmCross container on every call, then passes the call through
    /// GetDataNoCacheJaltatix, so registrations must exist before the first use.
    /// </summary>
    public class ImpuestosManager : IImpuestosManager
    {
        /// <summary>
        /// The start call takes a dedicated request type, while both finish calls take the shared
        /// FinalizarOperacionRequest type.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarPagoTasasTributosRecibos(IniciarPagoTasasTributosRecibosRequest request)
        {
            // The service is resolved inside the method and not kept in a field, so each call uses
            // whatever is registered at that moment.
            IImpuestosService _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosService>();

            // The service call is wrapped in a lambda, so the request is sent only when
            // GetDataNoCacheJaltatix invokes it.
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _impuestosManager.IniciarPagoTasasTributosRecibos(request));
        }
        /// <summary>
        /// This takes the same FinalizarOperacionRequest type as
        /// FinalizarAnulacionPagoTasasTributosRecibos, but returns a payment-specific response.
        /// </summary>
        public async Task<FinalizarPagoTasasTributosRecibosResponse> FinalizarPagoTasasTributosRecibos(FinalizarOperacionRequest request)
        {
            IImpuestosService _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _impuestosManager.FinalizarPagoTasasTributosRecibos(request));
        }
        /// <summary>
        /// Leaving a payment pending and continuing it each use their own request and response
        /// types, which go unchanged to the service methods of the same name.
        /// </summary>
        public async Task<DejarPendientePagoTasasTributosRecibosResponse> DejarPendientePagoTasasTributosRecibos(DejarPendientePagoTasasTributosRecibosRequest request)
        {
            IImpuestosService _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _impuestosManager.DejarPendientePagoTasasTributosRecibos(request));
        }
        public async Task<ContinuarPagoPendienteTasasTributosRecibosResponse> ContinuarPagoPendienteTasasTributosRecibos(ContinuarPagoPendienteTasasTributosRecibosRequest request)
        {
            IImpuestosService _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _impuestosManager.ContinuarPagoPendienteTasasTributosRecibos(request));
        }
        /// <summary>
        /// The operation is chosen only by its Guid, which the lambda captures and passes on
        /// unchanged.
        /// </summary>
        public async Task<BorrarPagoTasasTributosRecibosResponse> BorrarPagoTasasTributosRecibos(Guid idOperacion)
        {
            IImpuestosService _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _impuestosManager.BorrarPagoTasasTributosRecibos(idOperacion));
        }
        /// <summary>
        /// The payment receipt is looked up by operation Guid, like the detail and cancellation
        /// lookups below.
        /// </summary>
        public async Task<GetJustificantePagoTasasTributosRecibosResponse> GetJustificantePagoTasasTributosRecibos(Guid idOperacion)
        {
            IImpuestosService _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _impuestosManager.GetJustificantePagoTasasTributosRecibos(idOperacion));
        }
        /// <summary>
        /// This lists operations using the filter carried in the request. Unlike most of the
        /// methods after it, it does not take a single Guid.
        /// </summary>
        public async Task<GetOperacionesImpuestosResponse> GetOperacionesImpuestos(GetOperacionesImpuestosRequest request)
        {
            IImpuestosService _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _impuestosManager.GetOperacionesImpuestos(request));
        }
        public async Task<GetDetallePagoTasasTributosRecibosImpuestoResponse> GetDetallePagoTasasTributosRecibos(Guid idOperacion)
        {
            // Declaring with var here resolves the same IImpuestosService type as the explicitly
            // typed locals in the other methods.
            var _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _impuestosManager.GetDetallePagoTasasTributosRecibos(idOperacion));
        }


        /// <summary>
        /// The cancellation flow mirrors the payment flow: start with its own request type, then
        /// finish with FinalizarOperacionRequest.
        /// </summary>
        public async Task<IniciarAnulacionPagoTasasTributosRecibosResponse> IniciarAnulacionPagoTasasTributosRecibos(IniciarAnulacionPagoTasasTributosRecibosRequest request)
        {
            IImpuestosService _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _impuestosManager.IniciarAnulacionPagoTasasTributosRecibos(request));
        }
        public async Task<FinalizarAnulacionPagoTasasTributosRecibosResponse> FinalizarAnulacionPagoTasasTributosRecibos(FinalizarOperacionRequest request)
        {
            IImpuestosService _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _impuestosManager.FinalizarAnulacionPagoTasasTributosRecibos(request));

        }
        /// <summary>
        /// The cancellation receipt has its own response type, separate from the payment receipt
        /// above.
        /// </summary>
        public async Task<GetJustificanteAnulacionPagoTasasTributosRecibosResponse> GetJustificanteAnulacionPagoTasasTributosRecibos(Guid idOperacion)
        {
            IImpuestosService _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosService>();

            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _impuestosManager.GetJustificanteAnulacionPagoTasasTributosRecibos(idOperacion));
        }
        /// <summary>
        /// This method has no Get prefix, unlike most of its siblings, and calls the service method
        /// of the same name.
        /// </summary>
        public async Task<GetDetalleAnulacionPagoTasasTributosRecibosImpuestoResponse> DetalleAnulacionPagoTasasTributosRecibos(Guid idOperacion)
        {
            var _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _impuestosManager.DetalleAnulacionPagoTasasTributosRecibos(idOperacion));
        }





        /// <summary>
        /// The Social Security payment and cancellation details each call a separate service method
        /// and return a separate response type.
        /// </summary>
        public async Task<GetDetallePagoSeguridadSocialImpuestoResponse> GetDetallePagoSeguridadSocial(Guid idOperacion)
        {
            IImpuestosService _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _impuestosManager.GetDetallePagoSeguridadSocial(idOperacion));
        }
        public async Task<GetDetalleAnulacionPagoSeguridadSocialImpuestoResponse> GetDetalleAnulacionPagoSeguridadSocial(Guid idOperacion)
        {
            IImpuestosService _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _impuestosManager.GetDetalleAnulacionPagoSeguridadSocial(idOperacion));
        }
        /// <summary>
        /// The AEAT lookups follow the same pattern, and their manager method names match the
        /// service method names exactly.
        /// </summary>
        public async Task<GetDetalleAnulacionPagoAEATResponse> DetalleAnulacionPagoAEAT(Guid idOperacion)
        {
            IImpuestosService _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _impuestosManager.DetalleAnulacionPagoAEAT(idOperacion));
        }
        public async Task<GetDetallePagoAEATResponse> GetDetalleOperacionAEAT(Guid idOperacion)
        {
            var _impuestosManager = Mvx.IoCProvider.Resolve<IImpuestosService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _impuestosManager.GetDetalleOperacionAEAT(idOperacion));
        }
    }
}
