/*
 * Declares the awaitable contract for mobile top-ups paid by card. It covers simulate, start and
 * finalise, plus delete, leave-pending and continue-pending calls that each take their own request
 * type. Receipt and detail are fetched by a Guid idOperacion, and the operator list by a
 * parameterless call.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Tarjetas
{
    public interface ITarjetasRecargaMovilManager
    {
        Task<SimularOperacionRecargaMovilTarjetaResponse> SimularOperacionRecargaMovilTarjeta(SimularOperacionRecargaMovilTarjetaRequest request);

        /// <summary>
        /// Returns the shared IniciarOperacionResponse, and finalising takes the shared
        /// FinalizarOperacionRequest from the Contract namespace.
        /// </summary>
        Task<IniciarOperacionResponse> IniciarOperacionRecargaMovilTarjeta(IniciarOperacionRecargaMovilTarjetaRequest request);

        Task<FinalizarOperacionRecargaMovilResponse> FinalizarOperacionRecargaMovilTarjeta(FinalizarOperacionRequest request);

        Task<BorrarRecargaMovilResponse> BorrarOperacionRecargaMovilTarjeta(BorrarRecargaMovilRequest request);

        Task<DejarPendienteRecargaMovilResponse> DejarPendienteRecargaMovilTarjeta(DejarPendienteRecargaMovilRequest request);

        Task<ContinuarPendienteRecargaMovilTarjetaResponse> ContinuarPendienteRecargaMovilTarjeta(ContinuarPendienteRecargaMovilTarjetaRequest request);

        /// <summary>
        /// This call and GetDetalleRecargaMovilTarjeta take only the Guid, so they work with an
        /// operation that already exists.
        /// </summary>
        Task<ObtenerJustificanteOperacionRecargaMovilResponse> ObtenerJustificanteRecargaMovilTarjeta(Guid idOperacion);

        Task<GetDetalleRecargaMovilResponse> GetDetalleRecargaMovilTarjeta(Guid idOperacion);

        Task<ObtenerOperadorasTelefonicasResponse> ObtenerOperadorasTelefonicas();
    }
}
