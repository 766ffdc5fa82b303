/*
 * Declares a Refit client for financing card movements: it can simulate, start and finish a
 * deferral, fetch its justificante by idOperacion, and query financeable movements and financing
 * detail. Request objects go as serialized bodies on the POST routes.
 */
using System;
using System.Threading.Tasks;
using Refit;
using System.Net.Http;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion;

namespace TorteZa.Core.Services.Jaltatix.Tarjetas
{
    public interface ITarjetasFinanciacionService
    {
        [Post("/Tarjetas/Financiacion/SimularMovimientoAplazar")]
        Task<SimularFinanciacionMovimientoAplazarResponse> SimularFinanciacionMovimientoAplazar([Body] SimularFinanciacionMovimientoAplazarRequest request);

        [Post("/Tarjetas/Financiacion/IniciarMovimientoAplazar")]
        Task<IniciarFinanciacionMovimientoAplazarResponse> IniciarFinanciacionMovimientoAplazar([Body] IniciarFinanciacionMovimientoAplazarRequest request);

        [Post("/Tarjetas/Financiacion/FinalizarMovimientoAplazar")]
        Task<FinalizarFinanciacionMovimientoAplazarResponse> FinalizarFinanciacionMovimientoAplazar([Body] FinalizarOperacionRequest request);

        [Get("/Tarjetas/Financiacion/{idOperacion}/MovimientoAplazar/ObtenerJustificante")]
        Task<GetJustificanteFinanciacionMovimientoAplazarResponse> GetJustificanteFinanciacionMovimientoAplazar(Guid idOperacion);

        /// <summary>
        /// Listing uses a POST, so filter criteria travel in the body rather than in the query
        /// string.
        /// </summary>
        [Post("/Tarjetas/Financiacion/ObtenerMovimientosFinanciables")]
        Task<GetTarjetasMovimientosFinanciablesResponse> GetMovimientosFinanciables([Body] GetTarjetasMovimientosFinanciablesRequest request);

        [Post("/Tarjetas/Financiacion/ObtenerDetalleFinanciacion")]
        Task<GetDetalleMovimientoFinanciacionResponse> GetDetalleFinanciacion([Body] GetDetalleMovimientoFinanciacionRequest request);

        /// <summary>
        /// This overloads the POST GetDetalleFinanciacion above. C# picks the overload by argument
        /// type, Guid versus request object, and Refit maps each to its own verb and route.
        /// Changing a parameter type can therefore change which endpoint a call reaches.
        /// </summary>
        [Get("/Tarjetas/Financiacion/{idOperacion}/ObtenerDetalleFinanciacion")]
        Task<GetDetalleFinanciacionResponse> GetDetalleFinanciacion(Guid idOperacion);
    }
}
