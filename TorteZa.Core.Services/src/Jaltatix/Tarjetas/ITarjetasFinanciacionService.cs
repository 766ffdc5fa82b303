/*
 * Declares a Refit contract for financing (deferring) card movements. Refit generates the HTTP
 * implementation, so each method sends one request to the route shown and returns the deserialized
 * response. Simulate, start and finish are separate POSTs with JSON bodies. The interface holds no
 * state and does not enforce any order between these calls.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Tarjetas
{
    public interface ITarjetasFinanciacionService
    {
        [Post("/api/tarjetas/financiacion/simular")]
        Task<SimularFinanciacionMovimientoAplazarResponse> SimularFinanciacionMovimientoAplazar(
            [Body] SimularFinanciacionMovimientoAplazarRequest request);

        [Post("/api/tarjetas/financiacion/iniciar")]
        Task<IniciarFinanciacionMovimientoAplazarResponse> IniciarFinanciacionMovimientoAplazar(
            [Body] IniciarFinanciacionMovimientoAplazarRequest request);

        [Post("/api/tarjetas/financiacion/finalizar")]
        Task<FinalizarFinanciacionMovimientoAplazarResponse> FinalizarFinanciacionMovimientoAplazar(
            [Body] FinalizarOperacionRequest request);

        [Get("/api/tarjetas/financiacion/{idOperacion}/justificante")]
        Task<GetJustificanteFinanciacionMovimientoAplazarResponse> GetJustificanteFinanciacionMovimientoAplazar(
            [AliasAs("idOperacion")] Guid idOperacion);

        /// <summary>
        /// A GET whose request object has no [Body] attribute is flattened by Refit, so its public
        /// properties are sent as query-string values.
        /// </summary>
        [Get("/api/tarjetas/financiacion/movimientosFinanciables")]
        Task<GetTarjetasMovimientosFinanciablesResponse> GetMovimientosFinanciables(
            GetTarjetasMovimientosFinanciablesRequest request);

        [Get("/api/tarjetas/financiacion/detalleMovimiento")]
        Task<GetDetalleMovimientoFinanciacionResponse> GetDetalleFinanciacion(
            GetDetalleMovimientoFinanciacionRequest request);

        /// <summary>
        /// Overloads the GetDetalleFinanciacion above by parameter type. Passing a Guid selects
        /// this route, where the operation id is part of the path instead of the query.
        /// </summary>
        [Get("/api/tarjetas/financiacion/{idOperacion}/detalle")]
        Task<GetDetalleFinanciacionResponse> GetDetalleFinanciacion([AliasAs("idOperacion")] Guid idOperacion);
    }
}
