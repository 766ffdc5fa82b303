/*
 * Declares a Refit contract for topping up a mobile phone from a card. Besides simulate, start and
 * finish, an operation can be deleted, left pending and resumed, and each of these is its own POST
 * with a JSON body. The receipt and detail GETs address one operation by the Guid in the path. The
 * interface keeps no state and enforces no order of calls.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix.Tarjetas
{
	public interface ITarjetasRecargaMovilService
    {
        [Post("/api/tarjetas/recarga-movil/simular")]
        Task<SimularOperacionRecargaMovilTarjetaResponse> SimularOperacionRecargaMovilTarjeta
            ([Body]SimularOperacionRecargaMovilTarjetaRequest request);
        
        /// <summary>
        /// Unlike the other methods here, this one returns the general IniciarOperacionResponse
        /// instead of a top-up-specific response type.
        /// </summary>
        [Post("/api/tarjetas/recarga-movil/iniciar")]
        Task<IniciarOperacionResponse> IniciarOperacionRecargaMovilTarjeta
            ([Body]IniciarOperacionRecargaMovilTarjetaRequest request);

        [Post("/api/tarjetas/recarga-movil/finalizar")]
        Task<FinalizarOperacionRecargaMovilResponse> FinalizarOperacionRecargaMovilTarjeta
            ([Body]FinalizarOperacionRequest request);

        [Post("/api/tarjetas/recarga-movil/borrar")]
        Task<BorrarRecargaMovilResponse> BorrarOperacionRecargaMovilTarjeta
            ([Body]BorrarRecargaMovilRequest request);

        [Post("/api/tarjetas/recarga-movil/pendiente")]
        Task<DejarPendienteRecargaMovilResponse> DejarPendienteRecargaMovilTarjeta
            ([Body]DejarPendienteRecargaMovilRequest request);

        [Post("/api/tarjetas/recarga-movil/continuar")]
        Task<ContinuarPendienteRecargaMovilTarjetaResponse> ContinuarPendienteRecargaMovilTarjeta
        ([Body]ContinuarPendienteRecargaMovilTarjetaRequest request);

        /// <summary>
        /// AliasAs binds the parameter to the {idOperacion} placeholder, so renaming the C#
        /// parameter leaves the URL unchanged.
        /// </summary>
        [Get("/api/tarjetas/recarga-movil/{idOperacion}/justificante")]
        Task<ObtenerJustificanteOperacionRecargaMovilResponse> ObtenerJustificanteRecargaMovilTarjeta
            ([AliasAs("idOperacion")]Guid idOperacion);

        [Get("/api/tarjetas/recarga-movil/{idOperacion}/detalle")]
        Task<GetDetalleRecargaMovilResponse> GetDetalleRecargaMovilTarjeta
            ([AliasAs("idOperacion")] Guid idOperacion);
        
        /// <summary>
        /// This is the only call in this interface with no parameters. No body and no operation id
        /// are sent, so it does not depend on any earlier simulation or start.
        /// </summary>
        [Get("/api/tarjetas/recarga-movil/obtenerOperadoras")]
        Task<ObtenerOperadorasTelefonicasResponse> ObtenerOperadorasTelefonicas();


    }
}
