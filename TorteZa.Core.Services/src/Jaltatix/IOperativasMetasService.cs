/*
 * Declares, through Refit attributes, the HTTP calls for operations on metas. Refit builds the
 * implementation at runtime, sends each request to its route relative to the client's base
 * address, serializes each [Body] argument and deserializes the reply into the declared response
 * type. Most operations use three routes under one segment: POST iniciar with an
 * operation-specific request, POST finalizar with the shared FinalizarOperacionRequest, and GET
 * {idOperacion}/justificante keyed by a Guid. ModificarMeta is a single POST with the meta id in
 * the path. The interface holds no state, and nothing here links an iniciar call to its finalizar
 * call or checks their order.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Each method's attributes fully define its request; because every method returns
    /// Task&lt;T&gt;, Refit throws ApiException on a non-success status instead of returning a
    /// response object.
    /// </summary>
    public interface IOperativasMetasService
    {
        // Iniciar/Finalizar CreacionMeta
        [Post("/api/OperacionesMetas/creacionMeta/iniciar")]
        Task<IniciarOperacionResponse> IniciarOperacionCreacionMeta([Body] IniciarOperacionCreacionMetaRequest request);

        /// <summary>
        /// Every finalizar route in this interface takes the same FinalizarOperacionRequest body,
        /// so only the route string and the response type tell the operations apart.
        /// </summary>
        [Post("/api/OperacionesMetas/creacionMeta/finalizar")]
        Task<FinalizarOperacionCreacionMetaResponse> FinalizarOperacionCreacionMeta([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// [AliasAs] binds the Guid to the {idOperacion} placeholder, and Refit writes it in its
        /// default hyphenated form, e.g.
        /// /api/OperacionesMetas/creacionMeta/0f8fad5b-d9cb-469f-a165-70867728950e/justificante.
        /// </summary>
        [Get("/api/OperacionesMetas/creacionMeta/{idOperacion}/justificante")]
        Task<GetJustificanteCreacionMetaResponse> GetJustificanteCreacionMeta([AliasAs("idOperacion")] Guid idOperacion);
        
        // Iniciar/Finalizar eliminarMeta
        [Post("/api/OperacionesMetas/eliminarMeta/iniciar")]
        Task<IniciarOperacionResponse> IniciarEliminarMeta([Body] IniciarEliminarMetaRequest request);

        /// <summary>
        /// The iniciar call for eliminarMeta returns the generic IniciarOperacionResponse, while
        /// finalizar and justificante each have their own response types.
        /// </summary>
        [Post("/api/OperacionesMetas/eliminarMeta/finalizar")]
        Task<FinalizarEliminarMetaResponse> FinalizarEliminarMeta([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Same shape as the other justificante calls; only the segment between OperacionesMetas
        /// and the id changes.
        /// </summary>
        [Get("/api/OperacionesMetas/eliminarMeta/{idOperacion}/justificante")]
        Task<GetJustificanteEliminarMetaResponse> GetJustificanteEliminarMeta([AliasAs("idOperacion")] Guid idOperacion);
        
        // modificarMeta
        [Post("/api/OperacionesMetas/{idMeta}/modificar")]
        Task<ModificarMetaResponse> ModificarMeta([AliasAs("idMeta")] Guid idMeta,[Body] ModificarMetaRequest request);
        
        //Iniciar/Finalizar/(justificante) modificar transferencias de una meta
        [Post("/api/OperacionesMetas/modificarTransferenciasAsociadas/iniciar")]
        Task<IniciarOperacionResponse> IniciarOperacionModificarTransferenciasAsociadas([Body] IniciarOperacionModificarTransferenciasAsociadasRequest request);

        /// <summary>
        /// Unlike ModificarMeta above, which is one POST with idMeta in the path, this change goes
        /// through an iniciar/finalizar pair and has its own justificante.
        /// </summary>
        [Post("/api/OperacionesMetas/modificarTransferenciasAsociadas/finalizar")]
        Task<FinalizarOperacionModificarTransferenciasAsociadasResponse> FinalizarOperacionModificarTransferenciasAsociadas([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Refit.AliasAsAttribute is the fully written name of the same [AliasAs] attribute used
        /// elsewhere, so the binding to {idOperacion} behaves the same way.
        /// </summary>
        [Get("/api/OperacionesMetas/modificarTransferenciasAsociadas/{idOperacion}/justificante")]
        Task<GetJustificanteModificarTransferenciasAsociadasResponse> GetJustificanteModificarTransferenciasAsociadas([Refit.AliasAsAttribute("idOperacion")] Guid idOperacion);
        
        //Iniciar/Finalizar/(justificante) pausar meta
        [Post("/api/OperacionesMetas/pausarMeta/iniciar")]
        Task<IniciarOperacionResponse> IniciarPausarMeta([Body] IniciarPausarMetaRequest request);
        
        /// <summary>
        /// pausarMeta and reanudarMeta each keep the three-route shape, with separate request and
        /// response types at every step.
        /// </summary>
        [Post("/api/OperacionesMetas/pausarMeta/finalizar")]
        Task<FinalizarPausarMetaResponse> FinalizarPausarMeta([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// The Guid goes into the path rather than a body, which fits a GET request.
        /// </summary>
        [Get("/api/OperacionesMetas/pausarMeta/{idOperacion}/justificante")]
        Task<GetJustificantePausarMetaResponse> GetJustificantePausarMeta([Refit.AliasAsAttribute("idOperacion")] Guid idOperacion);
        
        //Iniciar/Finalizar/(justificante) reanudar meta
        [Post("/api/OperacionesMetas/reanudarMeta/iniciar")]
        Task<IniciarOperacionResponse> IniciarReanudarMeta([Body] IniciarReanudarMetaRequest request);
        
        /// <summary>
        /// Finalizing a reanudarMeta operation posts the same shared request type as finalizing a
        /// pausarMeta operation; only the route segment differs.
        /// </summary>
        [Post("/api/OperacionesMetas/reanudarMeta/finalizar")]
        Task<FinalizarReanudarMetaResponse> FinalizarReanudarMeta([Body] FinalizarOperacionRequest request);

        [Get("/api/OperacionesMetas/reanudarMeta/{idOperacion}/justificante")]
        Task<GetJustificanteReanudarMetaResponse> GetJustificanteReanudarMeta([Refit.AliasAsAttribute("idOperacion")] Guid idOperacion);
        
        // Iniciar/Finalizar/(justificante) AportacionMeta
        [Post("/api/OperacionesMetas/aportacionEnMeta/iniciar")]
        Task<IniciarAportacionEnMetaResponse> IniciarAportacionEnMeta([Body] IniciarAportacionEnMetaRequest request);
        
        /// <summary>
        /// The iniciar call for aportacionEnMeta returns IniciarAportacionEnMetaResponse rather
        /// than the shared IniciarOperacionResponse, so callers read a different type when starting
        /// this operation.
        /// </summary>
        [Post("/api/OperacionesMetas/aportacionEnMeta/finalizar")]
        Task<FinalizarAportacionEnMetaResponse> FinalizarAportacionEnMeta([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// The method is named AportacionEnMeta but returns
        /// GetJustificanteCreacionAportacionResponse; the route string, not either name, decides
        /// what the server is asked for.
        /// </summary>
        [Get("/api/OperacionesMetas/aportacionEnMeta/{idOperacion}/justificante")]
        Task<GetJustificanteCreacionAportacionResponse> GetJustificanteAportacionEnMeta([AliasAs("idOperacion")] Guid idOperacion);
        
        // Iniciar/Finalizar/(justificante) RetiradaMeta
        [Post("/api/OperacionesMetas/retiradaDeMeta/iniciar")]
        Task<IniciarRetiradaDeMetaResponse> IniciarRetiradaDesdeMeta([Body] IniciarRetiradaDeMetaRequest request);
        
        /// <summary>
        /// The C# names say DesdeMeta while the route segment is retiradaDeMeta; only the route
        /// string reaches the server, so renaming the method leaves the request unchanged.
        /// </summary>
        [Post("/api/OperacionesMetas/retiradaDeMeta/finalizar")]
        Task<FinalizarRetiradaDeMetaResponse> FinalizarRetiradaDesdeMeta([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Returns GetJustificanteCreacionRetiradaResponse, following the same naming as the
        /// aportacion receipt above.
        /// </summary>
        [Get("/api/OperacionesMetas/retiradaDeMeta/{idOperacion}/justificante")]
        Task<GetJustificanteCreacionRetiradaResponse> GetJustificanteRetiradaDesdeMeta([AliasAs("idOperacion")] Guid idOperacion);
        
        // Iniciar/Finalizar TraspasoEntreMetas
        [Post("/api/OperacionesMetas/traspasoEntreMetas/iniciar")]
        Task<IniciarOperacionResponse> IniciarTraspasoEntreMetas([Body] IniciarTraspasoEntreMetasRequest request);
        
        /// <summary>
        /// traspasoEntreMetas declares only the iniciar and finalizar routes, with no GET route of
        /// its own in this interface.
        /// </summary>
        [Post("/api/OperacionesMetas/traspasoEntreMetas/finalizar")]
        Task<FinalizarTraspasoEntreMetasResponse> FinalizarTraspasoEntreMetas([Body] FinalizarOperacionRequest request);
                
        // Ahorro Porcentual
        // Iniciar/Finalizar/(Justificante) CrearAhorroporcentualMeta
        [Post("/api/OperacionesMetas/crearAhorroPorcentualMeta/iniciar")]
        Task<IniciarCreacionAhorroPorcentualMetaResponse> IniciarCreacionAhorroPorcentualMeta([Body] IniciarCreacionAhorroPorcentualMetaRequest request);
        
        /// <summary>
        /// Each step of crearAhorroPorcentualMeta, iniciar included, returns a type specific to
        /// this operation.
        /// </summary>
        [Post("/api/OperacionesMetas/crearAhorroPorcentualMeta/finalizar")]
        Task<FinalizarCreacionAhorroPorcentualMetaResponse> FinalizarCreacionAhorroPorcentualMeta([Body] FinalizarOperacionRequest request);
        
        /// <summary>
        /// Shares the crearAhorroPorcentualMeta segment with the two POSTs above; changing that
        /// segment on one route alone would send the calls to different server paths.
        /// </summary>
        [Get("/api/OperacionesMetas/crearAhorroPorcentualMeta/{idOperacion}/justificante")]
        Task<GetJustificanteCreacionAhorroPorcentualResponse> GetJustificanteCreacionAhorroPorcentual([AliasAs("idOperacion")] Guid idOperacion);
        
        // Transferencia Periodica
        // Iniciar/Finalizar/(Justificante) CrearTransferenciaPeriodica
        [Post("/api/OperacionesMetas/crearTransferenciaPeriodica/iniciar")]
        Task<IniciarCreacionTransferenciaPeriodicaResponse> IniciarCreacionTransferenciaPeriodica([Body] IniciarCreacionTransferenciaPeriodicaRequest request);
        
        /// <summary>
        /// The method name FinalizarCrearTransferenciaPeriodica and its response type
        /// FinalizarCreacionTransferenciaPeriodicaResponse use different word forms; callers find
        /// it by the method name.
        /// </summary>
        [Post("/api/OperacionesMetas/crearTransferenciaPeriodica/finalizar")]
        Task<FinalizarCreacionTransferenciaPeriodicaResponse> FinalizarCrearTransferenciaPeriodica([Body] FinalizarOperacionRequest request);
        
        /// <summary>
        /// Justificante for the periodic transfer operation, keyed by the operation Guid like the
        /// others.
        /// </summary>
        [Get("/api/OperacionesMetas/crearTransferenciaPeriodica/{idOperacion}/justificante")]
        Task<GetJustificanteCreacionTransferenciaPeriodicaResponse> GetJustificanteCreacionTransferenciaPeriodica([AliasAs("idOperacion")] Guid idOperacion);
        
        // Iniciar/Finalizar/(Justificante) ModificarAhorroporcentualMeta
        [Post("/api/OperacionesMetas/modificarAhorroPorcentualMeta/iniciar")]
        Task<IniciarModificarAhorroPorcentualMetaResponse> IniciarModificarAhorroPorcentualMeta([Body] IniciarModificarAhorroPorcentualMetaRequest request);
        
        /// <summary>
        /// modificarAhorroPorcentualMeta keeps the same segment across all three routes, matching
        /// the crear routes above except for the verb.
        /// </summary>
        [Post("/api/OperacionesMetas/modificarAhorroPorcentualMeta/finalizar")]
        Task<FinalizarModificarAhorroPorcentualMetaResponse> FinalizarModificarAhorroPorcentualMeta([Body] FinalizarOperacionRequest request);
        
        /// <summary>
        /// Same GET shape as the crear justificante, with its own response type.
        /// </summary>
        [Get("/api/OperacionesMetas/modificarAhorroPorcentualMeta/{idOperacion}/justificante")]
        Task<GetJustificanteModificarAhorroPorcentualResponse> GetJustificanteModificarAhorroPorcentual([AliasAs("idOperacion")] Guid idOperacion);
        
        // Iniciar/Finalizar/(Justificante) EliminarAhorroporcentualMeta
        [Post("/api/OperacionesMetas/eliminarAhorroPorcentual/iniciar")]
        Task<IniciarOperacionResponse> IniciarEliminarAhorroPorcentual([Body] IniciarOperacionEliminarAhorroPorcentualMetaRequest request);
        
        /// <summary>
        /// The route segment here is eliminarAhorroPorcentual, without the Meta suffix used by the
        /// crear and modificar routes, so copying a sibling route would change the URL.
        /// </summary>
        [Post("/api/OperacionesMetas/eliminarAhorroPorcentual/finalizar")]
        Task<FinalizarOperacionEliminarAhorroPorcentualMetaResponse> FinalizarEliminarAhorroPorcentual([Body] FinalizarOperacionRequest request);
        
        /// <summary>
        /// The id in the path is the operation id, not the id of the ahorro porcentual.
        /// </summary>
        [Get("/api/OperacionesMetas/eliminarAhorroPorcentual/{idOperacion}/justificante")]
        Task<GetJustificanteEliminarAhorroPorcentualResponse> GetJustificanteEliminarAhorroPorcentual([AliasAs("idOperacion")] Guid idOperacion);
        
        // Iniciar/Finalizar/(Justificante) EliminarTransferenciaPeriodica
        [Post("/api/OperacionesMetas/eliminarTransferenciaPeriodica/iniciar")]
        Task<IniciarOperacionResponse> IniciarEliminacionTransferenciasPeriodica([Body] IniciarEliminacionTransferenciaPeriodicaRequest request);
        
        /// <summary>
        /// The iniciar method above is named IniciarEliminacionTransferenciasPeriodica in the
        /// plural, while the route and the finalizar and justificante names are singular.
        /// </summary>
        [Post("/api/OperacionesMetas/eliminarTransferenciaPeriodica/finalizar")]
        Task<FinalizarEliminarTransferenciaPeriodicaResponse> FinalizarEliminarTransferenciaPeriodica([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Same justificante shape, under the eliminarTransferenciaPeriodica segment.
        /// </summary>
        [Get("/api/OperacionesMetas/eliminarTransferenciaPeriodica/{idOperacion}/justificante")]
        Task<GetJustificanteEliminarTransferenciaPeriodicaResponse> GetJustificanteEliminarTransferenciaPeriodica([AliasAs("idOperacion")] Guid idOperacion);


        // Iniciar/Finalizar AsignacionSaldoToMeta
        [Post("/api/OperacionesMetas/asignarSaldoToMeta/iniciar")]
        Task<IniciarOperacionResponse> IniciarAsignacionSaldoToMeta(IniciarOperacionAsignarSaldoToMetaRequest request);
        
        /// <summary>
        /// The asignarSaldoToMeta response types carry an Operacion prefix, as in
        /// FinalizarOperacionAsignarSaldoToMetaResponse, unlike most siblings.
        /// </summary>
        [Post("/api/OperacionesMetas/asignarSaldoToMeta/finalizar")]
        Task<FinalizarOperacionAsignarSaldoToMetaResponse> FinalizarOperacionAsignarSaldoToMeta([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Route segment asignarSaldoToMeta must match the two POST routes above for the three
        /// calls to address the same operation family.
        /// </summary>
        [Get("/api/OperacionesMetas/asignarSaldoToMeta/{idOperacion}/justificante")]
        Task<GetJustificanteOperacionAsignarSaldoToMetaResponse> GetJustificanteAsignacionSaldoToMeta([AliasAs("idOperacion")] Guid idOperacion);
        

        // Redondeo de Tarjeta
        // Iniciar/Finalizar/(Justificante) CrearRedondeoTarjeta
        [Post("/api/OperacionesMetas/crearRedondeoTarjeta/iniciar")]
        Task<IniciarCreacionRedondeoTarjetaResponse> IniciarCreacionRedondeoTarjeta([Body] IniciarCreacionRedondeoTarjetaRequest request);
        
        /// <summary>
        /// The redondeo routes return specific types at every step, including iniciar.
        /// </summary>
        [Post("/api/OperacionesMetas/crearRedondeoTarjeta/finalizar")]
        Task<FinalizarCreacionRedondeoTarjetaResponse> FinalizarCreacionRedondeoTarjeta([Body] FinalizarOperacionRequest request);
        
        /// <summary>
        /// Receipt methods for redondeo are named Obtener rather than Get, but they use the same
        /// GET {idOperacion}/justificante route shape.
        /// </summary>
        [Get("/api/OperacionesMetas/crearRedondeoTarjeta/{idOperacion}/justificante")]
        Task<ObtenerJustificanteCreacionRedondeoTarjetaResponse> ObtenerJustificanteCreacionRedondeoTarjeta([AliasAs("idOperacion")] Guid idOperacion);

        // Iniciar/Finalizar/(Justificante) ModificarRedondeoTarjeta
        [Post("/api/OperacionesMetas/modificarRedondeoTarjeta/iniciar")]
        Task<IniciarModificacionRedondeoTarjetaResponse> IniciarModificacionRedondeoTarjeta([Body] IniciarModificacionRedondeoTarjetaRequest request);

        /// <summary>
        /// modificarRedondeoTarjeta follows the same three-route pattern as crearRedondeoTarjeta.
        /// </summary>
        [Post("/api/OperacionesMetas/modificarRedondeoTarjeta/finalizar")]
        Task<FinalizarModificacionRedondeoTarjetaResponse> FinalizarModificacionRedondeoTarjeta([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Same Obtener naming as the crear receipt above.
        /// </summary>
        [Get("/api/OperacionesMetas/modificarRedondeoTarjeta/{idOperacion}/justificante")]
        Task<ObtenerJustificanteModificacionRedondeoTarjetaResponse> ObtenerJustificanteModificacionRedondeoTarjeta([AliasAs("idOperacion")] Guid idOperacion);
        
        // Iniciar/Finalizar/(Justificante) EliminarRedondeoTarjeta
        [Post("/api/OperacionesMetas/eliminarRedondeoTarjeta/iniciar")]
        Task<IniciarEliminacionRedondeoTarjetaResponse> IniciarEliminacionRedondeoTarjeta([Body] IniciarEliminacionRedondeoTarjetaRequest request);
        
        /// <summary>
        /// Finalizes the eliminarRedondeoTarjeta operation with the shared finalizar request.
        /// </summary>
        [Post("/api/OperacionesMetas/eliminarRedondeoTarjeta/finalizar")]
        Task<FinalizarEliminacionRedondeoTarjetaResponse> FinalizarEliminacionRedondeoTarjeta([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Last justificante route; any new operation added here would follow the same
        /// segment/iniciar, segment/finalizar, segment/{idOperacion}/justificante layout.
        /// </summary>
        [Get("/api/OperacionesMetas/eliminarRedondeoTarjeta/{idOperacion}/justificante")]
        Task<ObtenerJustificanteEliminacionRedondeoTarjetaResponse> ObtenerJustificanteEliminacionRedondeoTarjeta([AliasAs("idOperacion")] Guid idOperacion);
    }
}
