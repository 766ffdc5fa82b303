/*
 * Declares the asynchronous contract for savings-goal ("meta") operations, grouped by region into
 * flows that mostly share one shape. An Iniciar method takes a request specific to the operation.
 * A Finalizar method takes the common FinalizarOperacionRequest. A justificante getter is keyed by
 * a Guid operation id. Many Iniciar methods return the shared IniciarOperacionResponse, while the
 * contribution, withdrawal, percentage saving, periodic transfer and card rounding flows return
 * their own start types. ModificarMeta is a single call, and the transfer between goals has no
 * justificante getter.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using Refit;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Meta
{
    public interface IOperativasMetasManager
    {
        #region Crear Meta

        /// <summary>
        /// Returns the shared IniciarOperacionResponse. The flow is paired with
        /// FinalizarOperacionCreacionMeta, which takes the generic FinalizarOperacionRequest
        /// instead of a creation-specific type.
        /// </summary>
        Task<IniciarOperacionResponse> IniciarOperacionCreacionMeta(IniciarOperacionCreacionMetaRequest request);
        Task<FinalizarOperacionCreacionMetaResponse> FinalizarOperacionCreacionMeta(FinalizarOperacionRequest request);
        /// <summary>
        /// Keyed by the operation Guid rather than by a goal id, so a caller needs the id of the
        /// operation it started, not of the resulting goal.
        /// </summary>
        Task<GetJustificanteCreacionMetaResponse> GetJustificanteCreacionMeta(Guid idOperacion);

        #endregion

        #region Eliminar Meta

        /// <summary>
        /// Shares IniciarOperacionResponse with creation, so the start result alone does not show
        /// which kind of operation was begun.
        /// </summary>
        Task<IniciarOperacionResponse> IniciarEliminarMeta(IniciarEliminarMetaRequest request);
        Task<FinalizarEliminarMetaResponse> FinalizarEliminarMeta(FinalizarOperacionRequest request);
        Task<GetJustificanteEliminarMetaResponse> GetJustificanteEliminarMeta(Guid idOperacion);
        #endregion

        #region Modificar Meta

        /// <summary>
        /// Unlike the other regions, this is one call with no Finalizar step or justificante. The
        /// goal's Guid is passed separately from the request body, and the call returns
        /// ModificarMetaResponse directly.
        /// </summary>
        Task<ModificarMetaResponse> ModificarMeta(Guid idMeta, ModificarMetaRequest request);
        #endregion

        #region Modificar Transferencias asociadas a meta

        /// <summary>
        /// Alters the transfers tied to a goal, using the same three-step signature shape as
        /// creation and deletion.
        /// </summary>
        Task<IniciarOperacionResponse> IniciarOperacionModificarTransferenciasAsociadas(IniciarOperacionModificarTransferenciasAsociadasRequest request);
        Task<FinalizarOperacionModificarTransferenciasAsociadasResponse> FinalizarOperacionModificarTransferenciasAsociadas(FinalizarOperacionRequest request);
        Task<GetJustificanteModificarTransferenciasAsociadasResponse> GetJustificanteModificarTransferenciasAsociadas(Guid idOperacion);
        #endregion

        #region Pausar meta

        Task<IniciarOperacionResponse> IniciarPausarMeta(IniciarPausarMetaRequest request);
        Task<FinalizarPausarMetaResponse> FinalizarPausarMeta(FinalizarOperacionRequest request);
        Task<GetJustificantePausarMetaResponse> GetJustificantePausarMeta(Guid idOperacion);
        #endregion

        #region Reanudar meta

        Task<IniciarOperacionResponse> IniciarReanudarMeta(IniciarReanudarMetaRequest request);
        Task<FinalizarReanudarMetaResponse> FinalizarReanudarMeta(FinalizarOperacionRequest request);
        Task<GetJustificanteReanudarMetaResponse> GetJustificanteReanudarMeta(Guid idOperacion);
        #endregion

        #region Aportar en meta

        /// <summary>
        /// Returns the dedicated IniciarAportacionEnMetaResponse rather than the shared start type,
        /// so code handling start results generically cannot treat this flow the same way.
        /// </summary>
        Task<IniciarAportacionEnMetaResponse> IniciarAportacionEnMeta(IniciarAportacionEnMetaRequest request);
        Task<FinalizarAportacionEnMetaResponse> FinalizarAportacionEnMeta(FinalizarOperacionRequest request);
        /// <summary>
        /// The receipt type is GetJustificanteCreacionAportacionResponse, whose name differs from
        /// the method's "AportacionEnMeta".
        /// </summary>
        Task<GetJustificanteCreacionAportacionResponse> GetJustificanteAportacionEnMeta(Guid idOperacion);
        #endregion

        #region Retirar de meta

        /// <summary>
        /// Request and response types use "RetiradaDeMeta" while the method names use
        /// "RetiradaDesdeMeta". Callers must match each exactly.
        /// </summary>
        Task<IniciarRetiradaDeMetaResponse> IniciarRetiradaDesdeMeta(IniciarRetiradaDeMetaRequest request);
        Task<FinalizarRetiradaDeMetaResponse> FinalizarRetiradaDesdeMeta(FinalizarOperacionRequest request);
        Task<GetJustificanteCreacionRetiradaResponse> GetJustificanteRetiradaDesdeMeta(Guid idOperacion);
        #endregion

        #region Traspaso entre metas

        Task<IniciarOperacionResponse> IniciarTraspasoEntreMetas(IniciarTraspasoEntreMetasRequest request);
        /// <summary>
        /// This flow ends at Finalizar. The interface declares no justificante getter for it.
        /// </summary>
        Task<FinalizarTraspasoEntreMetasResponse> FinalizarTraspasoEntreMetas(FinalizarOperacionRequest request);
        #endregion

        #region Ahorro porcentual
        /// <summary>
        /// Starts creating a percentage-based saving on a goal and returns its own start type, not
        /// IniciarOperacionResponse.
        /// </summary>
        Task<IniciarCreacionAhorroPorcentualMetaResponse> IniciarCreacionAhorroPorcentualMeta(IniciarCreacionAhorroPorcentualMetaRequest request);
        Task<FinalizarCreacionAhorroPorcentualMetaResponse> FinalizarCreacionAhorroPorcentualMeta(FinalizarOperacionRequest request);
        Task<GetJustificanteCreacionAhorroPorcentualResponse> GetJustificanteCreacionAhorroPorcentual(Guid idOperacion);
        #endregion

        #region Transferencias periodicas
        Task<IniciarCreacionTransferenciaPeriodicaResponse> IniciarCreacionTransferenciaPeriodica(IniciarCreacionTransferenciaPeriodicaRequest request);
        /// <summary>
        /// The method name says "FinalizarCrear" while its start and receipt counterparts say
        /// "Creacion".
        /// </summary>
        Task<FinalizarCreacionTransferenciaPeriodicaResponse> FinalizarCrearTransferenciaPeriodica(FinalizarOperacionRequest request);
        Task<GetJustificanteCreacionTransferenciaPeriodicaResponse> GetJustificanteCreacionTransferenciaPeriodica(Guid idOperacion);
        #endregion

        #region Modificar Ahorro porcentual
        Task<IniciarModificarAhorroPorcentualMetaResponse> IniciarModificarAhorroPorcentualMeta(IniciarModificarAhorroPorcentualMetaRequest request);
        Task<FinalizarModificarAhorroPorcentualMetaResponse> FinalizarModificarAhorroPorcentualMeta(FinalizarOperacionRequest request);
        Task<GetJustificanteModificarAhorroPorcentualResponse> GetJustificanteModificarAhorroPorcentual(Guid idOperacion);
        #endregion

        #region Eliminar Ahorro porcentual
        /// <summary>
        /// The deletion flows for percentage saving, periodic transfer and balance assignment go
        /// back to the shared IniciarOperacionResponse.
        /// </summary>
        Task<IniciarOperacionResponse> IniciarEliminarAhorroPorcentual(IniciarOperacionEliminarAhorroPorcentualMetaRequest request);
        Task<FinalizarOperacionEliminarAhorroPorcentualMetaResponse> FinalizarEliminarAhorroPorcentual(FinalizarOperacionRequest request);
        Task<GetJustificanteEliminarAhorroPorcentualResponse> GetJustificanteEliminarAhorroPorcentual(Guid idOperacion);
        #endregion

        #region Eliminar Transferencia periodica

        /// <summary>
        /// The method name has the plural "Transferencias", while its request and paired Finalizar
        /// method are singular.
        /// </summary>
        Task<IniciarOperacionResponse> IniciarEliminacionTransferenciasPeriodica(IniciarEliminacionTransferenciaPeriodicaRequest request);
        Task<FinalizarEliminarTransferenciaPeriodicaResponse> FinalizarEliminarTransferenciaPeriodica(FinalizarOperacionRequest request);
        Task<GetJustificanteEliminarTransferenciaPeriodicaResponse> GetJustificanteEliminarTransferenciaPeriodica(Guid idOperacion);

        #endregion

        #region Asignar saldo a meta

        /// <summary>
        /// The request and finish types say "AsignarSaldoToMeta", while this method says
        /// "AsignacionSaldoToMeta".
        /// </summary>
        Task<IniciarOperacionResponse> IniciarAsignacionSaldoToMeta(IniciarOperacionAsignarSaldoToMetaRequest request);
        Task<FinalizarOperacionAsignarSaldoToMetaResponse> FinalizarOperacionAsignarSaldoToMeta(FinalizarOperacionRequest request);
        Task<GetJustificanteOperacionAsignarSaldoToMetaResponse> GetJustificanteAsignacionSaldoToMeta(Guid idOperacion);
        #endregion



        #region Crear redondeo tarjeta

        /// <summary>
        /// The three card-rounding regions name their receipt getters ObtenerJustificante...
        /// instead of GetJustificante.... Each also returns its own start type.
        /// </summary>
        Task<IniciarCreacionRedondeoTarjetaResponse> IniciarCreacionRedondeoTarjeta(IniciarCreacionRedondeoTarjetaRequest request);
        Task<FinalizarCreacionRedondeoTarjetaResponse> FinalizarCreacionRedondeoTarjeta(FinalizarOperacionRequest request);
        Task<ObtenerJustificanteCreacionRedondeoTarjetaResponse> ObtenerJustificanteCreacionRedondeoTarjeta(Guid idOperacion);
        #endregion

        #region Modificar redondeo tarjeta
        Task<IniciarModificacionRedondeoTarjetaResponse> IniciarModificacionRedondeoTarjeta(IniciarModificacionRedondeoTarjetaRequest request);
        Task<FinalizarModificacionRedondeoTarjetaResponse> FinalizarModificacionRedondeoTarjeta(FinalizarOperacionRequest request);
        /// <summary>
        /// This is the only parameter in the interface with Refit's AliasAs attribute, which sets
        /// the name Refit binds when the method maps to an HTTP request. Here the alias equals the
        /// C# parameter name.
        /// </summary>
        Task<ObtenerJustificanteModificacionRedondeoTarjetaResponse> ObtenerJustificanteModificacionRedondeoTarjeta([AliasAs("idOperacion")] Guid idOperacion);
        #endregion

        #region Eliminar redondeo tarjeta

        Task<IniciarEliminacionRedondeoTarjetaResponse> IniciarEliminacionRedondeoTarjeta(IniciarEliminacionRedondeoTarjetaRequest request);
        Task<FinalizarEliminacionRedondeoTarjetaResponse> FinalizarEliminacionRedondeoTarjeta(FinalizarOperacionRequest request);
        Task<ObtenerJustificanteEliminacionRedondeoTarjetaResponse> ObtenerJustificanteEliminacionRedondeoTarjeta(Guid idOperacion);
        #endregion




    }
}
