/*
 * Declares a Refit client for card mobile-recharge operations. Refit builds the implementation
 * from the attributes, so each method becomes one HTTP call whose route is relative to the
 * client's base address. The POST methods send their request object as the body, and the GET
 * methods put the Guid operation id into the route. The interface enforces no order between the
 * simulacion, inicio, finalizacion, borrar and pendiente calls, so any sequencing is left to
 * callers and the server.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Tarjetas
{
    public interface ITarjetasRecargaMovilService
    {
        #region Recarga Movil
        [Post("/api/v1/tarjetas/simulacion")]
        Task<SimularOperacionRecargaMovilTarjetaResponse> SimularOperacionRecargaMovilTarjeta([Body] SimularOperacionRecargaMovilTarjetaRequest request);

        [Post("/api/v1/tarjetas/inicio")]
        Task<IniciarOperacionResponse> IniciarOperacionRecargaMovilTarjeta([Body] IniciarOperacionRecargaMovilTarjetaRequest request);

        /// <summary>
        /// Finalization takes the shared FinalizarOperacionRequest type, while every other POST
        /// here takes a recharge-specific request type.
        /// </summary>
        [Post("/api/v1/tarjetas/finalizacion")]
        Task<FinalizarOperacionRecargaMovilResponse> FinalizarOperacionRecargaMovilTarjeta([Body] FinalizarOperacionRequest request);

        [Post("/api/v1/tarjetas/borrar")]
        Task<BorrarRecargaMovilResponse> BorrarOperacionRecargaMovilTarjeta([Body] BorrarRecargaMovilRequest request);

        [Post("/api/v1/tarjetas/pendiente/dejar")]
        Task<DejarPendienteRecargaMovilResponse> DejarPendienteRecargaMovilTarjeta([Body] DejarPendienteRecargaMovilRequest request);

        [Post("/api/v1/tarjetas/pendiente/continuar")]
        Task<ContinuarPendienteRecargaMovilTarjetaResponse> ContinuarPendienteRecargaMovilTarjeta([Body] ContinuarPendienteRecargaMovilTarjetaRequest request);

        [Get("/api/v1/tarjetas/{idOperacion}/justificante-recarga-movil")]
        Task<ObtenerJustificanteOperacionRecargaMovilResponse> ObtenerJustificanteRecargaMovilTarjeta(Guid idOperacion);

        [Get("/api/v1/tarjetas/{idOperacion}")]
        Task<GetDetalleRecargaMovilResponse> GetDetalleRecargaMovilTarjeta(Guid idOperacion);

        [Get("/api/v1/tarjetas/operadoras-telefonicas")]
        Task<ObtenerOperadorasTelefonicasResponse> ObtenerOperadorasTelefonicas();

        #endregion
    }
}
