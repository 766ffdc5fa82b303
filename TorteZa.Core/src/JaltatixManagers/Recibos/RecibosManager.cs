/*
 * Wraps direct-debit receipt operations, covering listing paid receipts, showing one receipt's
 * detail, and returning a receipt through a start-and-finish signing step with its voucher and
 * operation detail. Every method resolves ICacheService and IDomiciliacionesRecibosPagadosService
 * from the MvvmCross container on each call. It then passes GetDataNoCacheJaltatix a lambda that
 * forwards the arguments untouched. No method here uses a cache key, and the class holds no state
 * between calls.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.Devoluciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix.Domiciliaciones.RecibosPagados;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers.Recibos
{
    public class RecibosManager : IRecibosManager
    {
        /// <summary>
        /// Receipt detail is looked up by account and receipt number together; both strings are
        /// passed on without checks, so empty or null values reach the service as given.
        /// </summary>
        public async Task<DetalleRecibosPagadosResponse> DetalleRecibosPagados(string cuenta, string numeroRecibo)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            IDomiciliacionesRecibosPagadosService _devolucionRecibosService = Mvx.IoCProvider.Resolve<IDomiciliacionesRecibosPagadosService>();

            // The remote call runs only when the cache service invokes this lambda, not when the
            // lambda is created.
            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _devolucionRecibosService.DetalleRecibosPagados(cuenta, numeroRecibo);
            });
        }

        /// <summary>
        /// The operation is identified by a Guid, so the caller must keep the identifier from an
        /// earlier step of the return flow.
        /// </summary>
        public async Task<GetJustificanteDevolucionReciboDomiciliacionResponse> DevolucionReciboObtenerJustificanteDomiciliaciones(Guid idOperacion)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            IDomiciliacionesRecibosPagadosService _devolucionRecibosService = Mvx.IoCProvider.Resolve<IDomiciliacionesRecibosPagadosService>();

            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _devolucionRecibosService.DevolucionReciboObtenerJustificanteDomiciliaciones(idOperacion);
            });
        }

        /// <summary>
        /// Nothing in this class checks that IniciarOperacionFirmaDevolucionRecibo ran first, so
        /// any ordering of the signing steps is up to the caller.
        /// </summary>
        public async Task<DevolucionReciboFinalizacionDomiciliacionReciboResponse> FinalizarOperacoinFirmaDevolucionRecibo(FinalizarOperacionRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            IDomiciliacionesRecibosPagadosService _devolucionRecibosService = Mvx.IoCProvider.Resolve<IDomiciliacionesRecibosPagadosService>();

            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _devolucionRecibosService.FinalizarOperacoinFirmaDevolucionRecibo(request);
            });
        }

        /// <summary>
        /// The returned IniciarOperacionResponse is handed back as-is, and the manager reads
        /// nothing from it.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarOperacionFirmaDevolucionRecibo(DevolucionReciboInicioFirmaDomiciliacionRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            IDomiciliacionesRecibosPagadosService _devolucionRecibosService = Mvx.IoCProvider.Resolve<IDomiciliacionesRecibosPagadosService>();

            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _devolucionRecibosService.IniciarOperacionFirmaDevolucionRecibo(request);
            });
        }

        /// <summary>
        /// The request object is forwarded as the same instance, so changes the caller makes to it
        /// before the lambda runs would be seen by the service.
        /// </summary>
        public async Task<ListadoRecibosPagadosResponse> ListadoRecibosPagados(ListadoRecibosPagadosRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            IDomiciliacionesRecibosPagadosService _devolucionRecibosService = Mvx.IoCProvider.Resolve<IDomiciliacionesRecibosPagadosService>();

            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _devolucionRecibosService.ListadoRecibosPagados(request);
            });
        }

        /// <summary>
        /// This uses the same Guid-keyed pattern as the voucher query, and the result goes back
        /// through GetDataNoCacheJaltatix.
        /// </summary>
        public async Task<GetDetalleOperacionDevolucionReciboPagadoResponse> DetalleOperacionDevolucionReciboPagado(Guid idOperacion)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            IDomiciliacionesRecibosPagadosService _devolucionRecibosService = Mvx.IoCProvider.Resolve<IDomiciliacionesRecibosPagadosService>();

            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _devolucionRecibosService.DetalleOperacionDevolucionReciboPagado(idOperacion);
            });
        }
    }
}
