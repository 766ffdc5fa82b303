/*
 * Declares the awaitable contract for financing card movements: simulate, start and finalise a
 * deferral, then fetch its receipt. It also lists the financeable movements and returns detail
 * views. Calls about an existing operation take a Guid idOperacion.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Tarjetas
{
    public interface ITarjetasFinanciacionManager
    {
        Task<SimularFinanciacionMovimientoAplazarResponse> SimularFinanciacionMovimientoAplazar(SimularFinanciacionMovimientoAplazarRequest request);

        Task<IniciarFinanciacionMovimientoAplazarResponse> IniciarFinanciacionMovimientoAplazar(IniciarFinanciacionMovimientoAplazarRequest request);

        Task<FinalizarFinanciacionMovimientoAplazarResponse> FinalizarFinanciacionMovimientoAplazar(FinalizarOperacionRequest request);

        Task<GetJustificanteFinanciacionMovimientoAplazarResponse> GetJustificanteFinanciacionMovimientoAplazar(Guid idOperacion);

        Task<GetTarjetasMovimientosFinanciablesResponse> GetMovimientosFinanciables(GetTarjetasMovimientosFinanciablesRequest request);

        /// <summary>
        /// GetDetalleFinanciacion is overloaded. This form takes a request, and the next takes a
        /// Guid and returns a different response type. The compiler picks the overload from the
        /// argument type.
        /// </summary>
        Task<GetDetalleMovimientoFinanciacionResponse> GetDetalleFinanciacion(GetDetalleMovimientoFinanciacionRequest request);

        Task<GetDetalleFinanciacionResponse> GetDetalleFinanciacion(Guid idOperacion);

        Task<GetDetalleCancelarFinanciacionResponse> GetDetalleCancelarFinanciacion(Guid idOperacion);
    }
}
