/*
 * Refit client for cancelling direct debits, with a single and a multiple variant that each have
 * start, finish, leave-pending and detail calls, plus a receipt call for the single one. Both
 * start calls return the shared IniciarOperacionResponse and both finish calls take the same
 * FinalizarOperacionRequest, so the route, not the payload, selects the kind of operation.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Responses;
using Refit;

namespace TorteZa.Core.Services.Jaltatix.Domiciliaciones;

public interface IDomiciliacionesCancelarService
{
    /// <summary>
    /// The request has no [Body] attribute, and Refit sends this single complex parameter of a POST
    /// as the JSON body.
    /// </summary>
    [Post("/api/domiciliaciones/cancelar/iniciar")]
    Task<IniciarOperacionResponse> IniciarOperacionCancelarDomiciliacion(IniciarOperacionCancelarDomiciliacionRequest request);

    [Post("/api/domiciliaciones/cancelar/finalizar")]
    Task<FinalizarOperacionCancelarDomiciliacionResponse> FinalizarOperacionCancelarDomiciliacion(FinalizarOperacionRequest request);

    [Post("/api/domiciliaciones/cancelar/dejarPendiente")]
    Task<DejarPendienteOperacionCancelarDomiciliacionResponse> DejarPendienteOperacionCancelarDomiciliacion(DejarPendienteOperacionCancelarDomiciliacionRequest request);

    /// <summary>
    /// With no AliasAs, the {idOperacion} placeholder binds by parameter name, so renaming the
    /// parameter makes Refit fail when it builds the client.
    /// </summary>
    [Get("/api/domiciliaciones/cancelar/{idOperacion}/justificante")]
    Task<GetJustificanteOperacionCancelarDomiciliacionResponse> GetJustificanteCancelarDomiciliacion(Guid idOperacion);

    [Get("/api/domiciliaciones/cancelar/{idOperacion}/detalle")]
    Task<GetDetalleOperacionCancelarDomiciliacionResponse> GetDetalleOperacionCancelarDomiciliacion([AliasAs("idOperacion")] Guid idOperacion);

    [Post("/api/domiciliaciones/cancelar/multiple/iniciar")]
    Task<IniciarOperacionResponse> IniciarOperacionCancelarMultiplesDomiciliaciones(IniciarOperacionCancelarMultiplesDomiciliacionesRequest request);
    
    [Post("/api/domiciliaciones/cancelar/multiple/finalizar")]
    Task<FinalizarOperacionCancelarMultiplesDomiciliacionesResponse> FinalizarOperacionCancelarMultiplesDomiciliaciones(FinalizarOperacionRequest request);
    
    [Post("/api/domiciliaciones/cancelar/multiple/dejarPendiente")]
    Task<DejarPendienteOperacionCancelarMultiplesDomiciliacionesResponse> DejarPendienteOperacionCancelarMultiplesDomiciliaciones(DejarPendienteOperacionCancelarMultiplesDomiciliacionesRequest request);

    [Get("/api/domiciliaciones/cancelar/multiple/{idOperacion}/detalle")]
    Task<GetDetalleOperacionCancelarMultiplesDomiciliacionesResponse> GetDetalleOperacionMultiplesDomiciliaciones([AliasAs("idOperacion")] Guid idOperacion); 
}
