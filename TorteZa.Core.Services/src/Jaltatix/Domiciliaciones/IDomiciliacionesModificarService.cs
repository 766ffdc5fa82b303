/*
 * Refit client for modifying direct debits, with single and multiple variants of start, finish,
 * leave-pending and detail calls, plus a receipt call for the single one. Each call is one HTTP
 * request, and the reply JSON is read into the response type. A non-success status surfaces as a
 * Refit ApiException rather than as a response object.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Responses;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Domiciliaciones;

public interface IDomiciliacionesModificarService
{
    [Post("/api/domiciliaciones/modificar/iniciar")]
    Task<IniciarOperacionResponse> IniciarOperacionModificarDomiciliacion(IniciarOperacionModificarDomiciliacionRequest request);
    [Post("/api/domiciliaciones/modificar/finalizar")]
    Task<FinalizarOperacionModificarDomiciliacionResponse> FinalizarOperacionModificarDomiciliacion(FinalizarOperacionRequest request);
    
    /// <summary>
    /// The Guid binds to {idOperacion} by parameter name and is written in its default hyphenated
    /// form, for example 3f2504e0-4f89-11d3-9a0c-0305e82c3301.
    /// </summary>
    [Get("/api/domiciliaciones/modificar/{idOperacion}/justificante")]
    Task<GetJustificanteOperacionModificarDomiciliacionResponse> GetJustificanteModificarDomiciliacion(Guid idOperacion);
    
    [Post("/api/domiciliaciones/modificar/dejarpendiente")]
    Task<DejarPendienteOperacionModificarDomiciliacionResponse> DejarPendienteModificarDomiciliaciones(DejarPendienteOperacionModificarDomiciliacionRequest request);
    
    [Get("/api/domiciliaciones/modificar/{idOperacion}/detalle")]
    Task<GetDetalleOperacionModificarDomiciliacionResponse> GetDetalleOperacion([AliasAs("idOperacion")] Guid idOperacion);
    
    [Post("/api/domiciliaciones/modificar/multiple/iniciar")]
    Task<IniciarOperacionResponse> IniciarOperacionFirmaModificacionMultiple(IniciarOperacionModificarDomiciliacionesMultiplesRequest request);
    
    /// <summary>
    /// This takes the same FinalizarOperacionRequest as the single finish, so only the route tells
    /// the server which kind of operation to close.
    /// </summary>
    [Post("/api/domiciliaciones/modificar/multiple/finalizar")]
    Task<FinalizarOperacionModificarDomiciliacionesMultiplesResponse> FinalizarOperacionFirmaModificacionMultiple(FinalizarOperacionRequest request);
    
    [Post("/api/domiciliaciones/modificar/multiple/dejarPendiente")]
    Task<DejarPendienteOperacionModificarMultiplesDomiciliacionesResponse> DejarPendienteModificarMultiplesDomiciliaciones(DejarPendienteOperacionModificarMultiplesDomiciliacionesRequest request);

    /// <summary>
    /// AliasAs ties the parameter to {idOperacion} regardless of its C# name.
    /// </summary>
    [Get("/api/domiciliaciones/modificar/multiple/{idOperacion}/detalle")]
    Task<GetDetalleOperacionModificarDomiciliacionesMultiplesResponse> GetDetalleOperacionModificarDomiciliacionesMultiples(
        [AliasAs("idOperacion")] Guid idOperacion);
}
