/*
 * Forwards transfer operations to the transfer service, and every call goes through the cache
 * service's no-cache path rather than a stored entry. The cache service is injected once through
 * the constructor, while the transfer service is resolved from the MvvmCross container on each
 * call. Starting a transfer wraps the raw service response in an OperacionFirmaIniciar. Finishing
 * one first converts an OperacionFirmaFinalizar into the service's request shape. The other
 * methods pass their argument straight through and return the service response unchanged.
 */
using TorteZa.Core.Models.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers
{
    public class TraspasosManager : ITraspasosManager
    {
        /// <summary>
        /// Shared by every method here, and it must be non-null because no method checks it.
        /// </summary>
        private readonly ICacheService _cacheService;

        public TraspasosManager(ICacheService cacheService)
        {
            _cacheService = cacheService;
        }

        public async Task<GetDetalleMovimientoTraspasoResponse> GetDetalleMovimientoTraspaso(Guid idOperacion)
        {
            var traspasosService = Mvx.IoCProvider.Resolve<ITraspasosService>();
            return await _cacheService.GetDataNoCacheJaltatix(
                                             () => traspasosService.GetDetalleMovimientoTraspaso(idOperacion)
                                            );
        }

        public async Task<OperacionFirmaIniciar> IniciarTraspaso(TraspasosBaseRequest request)
        {
            var traspasosService = Mvx.IoCProvider.Resolve<ITraspasosService>();
            // The raw service result is kept only long enough to build the caller-facing signing
            // object on the next line.
            var operacionFirmaRequest =
                await _cacheService.GetDataNoCacheJaltatix(
                                         () => traspasosService.IniciarTraspaso(request)
                                        );
            return new OperacionFirmaIniciar(operacionFirmaRequest);
        }

        public async Task<FinalizarTraspasoResponse> FinalizarTraspaso(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            var traspasosService = Mvx.IoCProvider.Resolve<ITraspasosService>();
            // The conversion runs before the delegate is built, so an error in it is thrown before
            // any service call is made, and the lambda captures the finished request.
            var serviceRequest = operacionFirmaFinalizar.ToServiceRequest();
            return await _cacheService.GetDataNoCacheJaltatix(
                                             () => traspasosService.FinalizarTraspaso(serviceRequest)
                                            );
        }

        public async Task<JustificanteTraspasoResponse> JustificanteTraspaso(string idTraspaso)
        {
            var traspasosService = Mvx.IoCProvider.Resolve<ITraspasosService>();
            return await _cacheService.GetDataNoCacheJaltatix(
                                             () => traspasosService.JustificanteTraspaso(idTraspaso)
                                            );
        }

        public async Task<DejarTraspasoPendienteResponse> DejarPendiente(DejarTraspasoPendienteRequest request)
        {
            var traspasosService = Mvx.IoCProvider.Resolve<ITraspasosService>();
            // The manager method is DejarPendiente but the service method is
            // DejarPendienteTraspaso, so renaming either side needs care.
            return await _cacheService.GetDataNoCacheJaltatix(
                                             () => traspasosService.DejarPendienteTraspaso(request)
                                            );
        }

    }
}
