/*
 * Declares a Refit client for loan repayment. It queries filtered operations and loan status, then
 * offers partial and total early repayment, each through simulate, start, finish and receipt
 * calls. Simulations and finishes post bodies, while start and receipt address an operation by the
 * Guid in the path. A second set of V2 methods reuses the partial and total simulation and receipt
 * routes with different request and response types and adds detail lookups. Both sets therefore
 * hit the same endpoints and differ only in how the payloads are serialized and deserialized.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.Amortizacion;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// These headers apply to every method; in Refit a method-level Headers attribute replaces an
    /// interface header of the same name.
    /// </summary>
    [Headers("x-api-version: 2.0", "x-api-operation-group: login")]
    public interface IAmortizacionPrestamosService
    {
        /// <summary>
        /// Filtering criteria go in the posted JSON body rather than in query parameters.
        /// </summary>
        [Post("/api/prestamos/amortizacion/consulta")]
        Task<ConsultaOperacionesAmortizacionResponse> ConsultaOperacionesFiltradas([Body] ConsultaOperacionesAmortizacionRequest request);
        /// <summary>
        /// POST – /prestamos/consulta
        /// </summary>
        [Post("/api/prestamos/consulta")]
        Task<ConsultaSituacionPrestamoResponse> ConsultaSituacionPrestamo([Body] ConsultaSituacionPrestamoRequest request);

        [Post("/api/prestamos/amortizacion/parcial/simular")]
        Task<SimularAmortizacionParcialPrestamoResponse> SimularParcial([Body] SimularAmortizacionParcialPrestamoRequest request);

        /// <summary>
        /// Starting sends no body; the only input is the operation Guid placed in the path.
        /// </summary>
        [Get("/api/prestamos/amortizacion/parcial/{idOperacion}/iniciar")]
        Task<IniciarOperacionResponse> IniciarParcial([AliasAs("idOperacion")] Guid idOperacion);

        [Post("/api/prestamos/amortizacion/parcial/finalizar")]
        Task<FinalizarFirmaAmortizacionParcialResponse> FinalizarParcial([Body] FinalizarFirmaAmortizacionParcialRequest request);

        [Get("/api/prestamos/amortizacion/parcial/{idOperacion}/justificante")]
        Task<GetJustificanteAmortizacionParcialResponse> GetJustificanteAmortizacionParcial([AliasAs("idOperacion")] Guid idOperacion);

        [Post("/api/prestamos/amortizacion/total/simular")]
        Task<SimularAmortizacionTotalResponse> SimularTotal([Body] SimularAmortizacionTotalRequest request);

        [Get("/api/prestamos/amortizacion/total/{idOperacion}/iniciar")]
        Task<IniciarOperacionResponse> IniciarTotal([AliasAs("idOperacion")] Guid idOperacion);

        [Post("/api/prestamos/amortizacion/total/finalizar")]
        Task<FinalizarFirmaAmortizacionTotalResponse> FinalizarTotal([Body] FinalizarFirmaAmortizacionTotalRequest request);

        [Get("/api/prestamos/amortizacion/total/{idOperacion}/justificante")]
        Task<GetJustificanteAmortizacionParcialResponse> GetJustificanteAmortizacionTotal([AliasAs("idOperacion")] Guid idOperacion);
        
        /// <summary>
        /// Same route as SimularParcial, and the method-level x-api-version names the same value as
        /// the interface header. The request on the wire differs only in the serialized V2 body and
        /// in how the reply is deserialized.
        /// </summary>
        [Post("/api/prestamos/amortizacion/parcial/simular")]
        [Headers("x-api-version: 2.0")]
        Task<SimularAmortizacionParcialPrestamoV2Response> SimularParcialV2([Body] SimularAmortizacionParcialPrestamoV2Request request);
        
        /// <summary>
        /// Detail lookups exist only in the V2 set; they send no body and take the operation Guid
        /// from the path.
        /// </summary>
        [Get("/api/prestamos/amortizacion/parcial/{idOperacion}/detalle")]
        [Headers("x-api-version: 2.0")]
        Task<ConsultaDetalleAmortizacionParcialV2Response> ConsultaDetalleAmortizacionParcialV2([AliasAs("idOperacion")] Guid idOperacion);
        
        
        /// <summary>
        /// Shares its route with GetJustificanteAmortizacionParcial, so both methods fetch the same
        /// resource and only the response type used for deserialization differs.
        /// </summary>
        [Get("/api/prestamos/amortizacion/parcial/{idOperacion}/justificante")]
        [Headers("x-api-version: 2.0")]
        Task<GetJustificanteAmortizacionParcialV2Response> GetJustificanteAmortizacionParcialV2([AliasAs("idOperacion")] Guid idOperacion);
        
        /// <summary>
        /// Mirrors SimularTotal on the same route, with the V2 request and response types.
        /// </summary>
        [Post("/api/prestamos/amortizacion/total/simular")]
        [Headers("x-api-version: 2.0")]
        Task<SimularAmortizacionTotalV2Response> SimularTotalV2([Body] SimularAmortizacionTotalV2Request request);

        [Get("/api/prestamos/amortizacion/total/{idOperacion}/detalle")]
        [Headers("x-api-version: 2.0")]
        Task<ConsultaDetalleAmortizacionTotalV2Response> ConsultaDetalleAmortizacionTotalV2([AliasAs("idOperacion")] Guid idOperacion);
        
        [Get("/api/prestamos/amortizacion/total/{idOperacion}/justificante")]
        [Headers("x-api-version: 2.0")]
        Task<GetJustificanteAmortizacionTotalV2Response> GetJustificanteAmortizacionTotalV2([AliasAs("idOperacion")] Guid idOperacion);
    }
}
