/*
 * Forwards operations on metas from callers to a remote service, one method per endpoint, with no
 * logic of its own beyond routing. Each method looks up IOperativasMetasService and ICacheService
 * in the MvvmCross IoC container when it is called. It wraps the matching service call in a
 * lambda, hands that lambda to GetDataNoCacheJaltatix and awaits the typed result. The class holds
 * no fields, so calls share nothing except what the container returns. Most operations come as an
 * Iniciar method, a Finalizar method taking a FinalizarOperacionRequest, and a justificante method
 * taking a Guid. Nothing here enforces that order, so callers must sequence the calls themselves.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;

namespace TorteZa.Core.JaltatixManagers.Meta
{
    /// <summary>
    /// Has no constructor and no dependencies of its own. Both collaborators are looked up inside
    /// every method, so an instance can exist before the container is filled. Each method needs
    /// IOperativasMetasService and ICacheService to be registered by the time it runs.
    /// </summary>
    public class OperativasMetasManager : IOperativasMetasManager
    {

        /// <inheritdoc />
        public async Task<IniciarOperacionResponse> IniciarOperacionCreacionMeta(IniciarOperacionCreacionMetaRequest request)
        {
            // The service is looked up on every call and not cached in a field, so each call uses
            // whatever the container hands out at that moment. It is resolved before
            // ICacheService, so a failed lookup here ends the method before the cache layer is
            // reached.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            // The service is passed as a deferred delegate. The request is sent only when
            // GetDataNoCacheJaltatix invokes it, and any error from that call surfaces through the
            // awaited task.
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                // The lambda only forwards the request. Because the return type changes from
                // method to method with no cast, the result type of GetDataNoCacheJaltatix follows
                // from the task this lambda returns.
                return service.IniciarOperacionCreacionMeta(request);
            });
        }

        /// <inheritdoc />
        public async Task<FinalizarOperacionCreacionMetaResponse> FinalizarOperacionCreacionMeta(FinalizarOperacionRequest request)
        {
            // Every Finalizar method in this class takes the same FinalizarOperacionRequest type.
            // The compiler therefore cannot tell a request meant for creation from one meant for
            // another flow. Only the method chosen decides which service endpoint receives it.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            // Awaiting here rethrows any failure from the service call to the caller. Nothing in
            // this class catches, retries or maps errors.
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.FinalizarOperacionCreacionMeta(request);
            });
        }

        /// <inheritdoc />
        public async Task<GetJustificanteCreacionMetaResponse> GetJustificanteCreacionMeta(Guid idOperacion)
        {
            // The operation Guid is forwarded exactly as given. Guid.Empty is not checked or
            // rejected here.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            // Uses the same no-cache path as the state-changing calls, so each lookup produces a
            // new request through the cache service.
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.GetJustificanteCreacionMeta(idOperacion);
            });
        }

        /// <inheritdoc />
        public async Task<IniciarOperacionResponse> IniciarEliminarMeta(IniciarEliminarMetaRequest request)
        {
            // Returns the same IniciarOperacionResponse type as the creation start, so callers can
            // handle the results of both starts with shared code. Only the request type tells the
            // two apart.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.IniciarEliminarMeta(request);
            });
        }

        /// <inheritdoc />
        public async Task<FinalizarEliminarMetaResponse> FinalizarEliminarMeta(FinalizarOperacionRequest request)
        {
            // Finishes the deletion flow. The request type is shared with the other finish
            // methods, but the response type belongs to deletion alone.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.FinalizarEliminarMeta(request);
            });
        }

        /// <inheritdoc />
        public async Task<GetJustificanteEliminarMetaResponse> GetJustificanteEliminarMeta(Guid idOperacion)
        {
            // Looks up by the operation Guid alone, with no goal identifier. The Guid given must
            // be the one for the deletion operation, because the same Guid type is accepted by
            // every justificante method.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.GetJustificanteEliminarMeta(idOperacion);
            });
        }

        /// <inheritdoc />
        public async Task<ModificarMetaResponse> ModificarMeta(Guid idMeta, ModificarMetaRequest request)
        {
            // Unlike most operations here, modification is a single call with no Iniciar/Finalizar
            // pair and no justificante lookup. It takes the goal Guid and the change request
            // separately.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                // Both arguments are passed to the service in the same order they arrive, idMeta
                // first. The lambda captures them and reads them only when the cache service
                // invokes it.
                return service.ModificarMeta(idMeta, request);
            });
        }

        /// <inheritdoc />
        public async Task<IniciarOperacionResponse> IniciarOperacionModificarTransferenciasAsociadas(IniciarOperacionModificarTransferenciasAsociadasRequest request)
        {
            // Starts a change to the associated transfers. The result is again the shared
            // IniciarOperacionResponse, and the specific request type is the only thing that marks
            // it as this flow.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.IniciarOperacionModificarTransferenciasAsociadas(request);
            });
        }

        /// <inheritdoc />
        public async Task<FinalizarOperacionModificarTransferenciasAsociadasResponse> FinalizarOperacionModificarTransferenciasAsociadas(FinalizarOperacionRequest request)
        {
            // Completes the change to the associated transfers using the shared finish request,
            // and returns a response type specific to this flow.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.FinalizarOperacionModificarTransferenciasAsociadas(request);
            });
        }

        /// <inheritdoc />
        public async Task<GetJustificanteModificarTransferenciasAsociadasResponse> GetJustificanteModificarTransferenciasAsociadas(Guid idOperacion)
        {
            // Forwards the Guid unchanged to the justificante endpoint for associated transfer
            // changes.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.GetJustificanteModificarTransferenciasAsociadas(idOperacion);
            });
        }

        /// <inheritdoc />
        public async Task<IniciarOperacionResponse> IniciarPausarMeta(IniciarPausarMetaRequest request)
        {
            // Starts pausing a goal. It follows the same resolve, wrap and await sequence as every
            // other method, so errors and threading behave the same way.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.IniciarPausarMeta(request);
            });
        }

        /// <inheritdoc />
        public async Task<FinalizarPausarMetaResponse> FinalizarPausarMeta(FinalizarOperacionRequest request)
        {
            // Completes the pause. The await has no ConfigureAwait, so the rest of the method
            // resumes on the captured synchronization context, where one exists.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.FinalizarPausarMeta(request);
            });
        }

        /// <inheritdoc />
        public async Task<GetJustificantePausarMetaResponse> GetJustificantePausarMeta(Guid idOperacion)
        {
            // Fetches the pause justificante by operation Guid. Nothing here links this Guid to a
            // particular pause: it is forwarded unchecked.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.GetJustificantePausarMeta(idOperacion);
            });
        }

        /// <inheritdoc />
        public async Task<IniciarOperacionResponse> IniciarReanudarMeta(IniciarReanudarMetaRequest request)
        {
            // Starts resuming a goal and returns the shared IniciarOperacionResponse, like the
            // pause start.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.IniciarReanudarMeta(request);
            });
        }

        /// <inheritdoc />
        public async Task<FinalizarReanudarMetaResponse> FinalizarReanudarMeta(FinalizarOperacionRequest request)
        {
            // Completes the resume with the shared finish request type.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.FinalizarReanudarMeta(request);
            });
        }

        /// <inheritdoc />
        public async Task<GetJustificanteReanudarMetaResponse> GetJustificanteReanudarMeta(Guid idOperacion)
        {
            // Forwards the resume operation Guid to its own justificante endpoint.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.GetJustificanteReanudarMeta(idOperacion);
            });
        }

        /// <inheritdoc />
        public async Task<IniciarAportacionEnMetaResponse> IniciarAportacionEnMeta(IniciarAportacionEnMetaRequest request)
        {
            // Unlike the starts that return IniciarOperacionResponse, this one returns its own
            // IniciarAportacionEnMetaResponse. Code that handles start results generically cannot
            // treat it the same way without adapting.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.IniciarAportacionEnMeta(request);
            });
        }

        /// <inheritdoc />
        public async Task<FinalizarAportacionEnMetaResponse> FinalizarAportacionEnMeta(FinalizarOperacionRequest request)
        {
            // Completes the contribution through the same deferred call. The response is
            // FinalizarAportacionEnMetaResponse.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.FinalizarAportacionEnMeta(request);
            });
        }

        /// <inheritdoc />
        public async Task<GetJustificanteCreacionAportacionResponse> GetJustificanteAportacionEnMeta(Guid idOperacion)
        {
            // The method is named for the contribution, but its response type is
            // GetJustificanteCreacionAportacionResponse. A search by response name therefore leads
            // here and not to a method with a matching name.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.GetJustificanteAportacionEnMeta(idOperacion);
            });
        }

        /// <inheritdoc />
        public async Task<IniciarRetiradaDeMetaResponse> IniciarRetiradaDesdeMeta(IniciarRetiradaDeMetaRequest request)
        {
            // The method name says Desde while the request and response types say De. The start
            // returns its own IniciarRetiradaDeMetaResponse and not the shared start type.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.IniciarRetiradaDesdeMeta(request);
            });
        }

        /// <inheritdoc />
        public async Task<FinalizarRetiradaDeMetaResponse> FinalizarRetiradaDesdeMeta(FinalizarOperacionRequest request)
        {
            // Completes the withdrawal. The shared finish request carries no type-level marker of
            // which flow it belongs to.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.FinalizarRetiradaDesdeMeta(request);
            });
        }

        /// <inheritdoc />
        public async Task<GetJustificanteCreacionRetiradaResponse> GetJustificanteRetiradaDesdeMeta(Guid idOperacion)
        {
            // Returns GetJustificanteCreacionRetiradaResponse for the withdrawal operation Guid,
            // which is passed through unchanged.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.GetJustificanteRetiradaDesdeMeta(idOperacion);
            });
        }

        /// <inheritdoc />
        public async Task<IniciarOperacionResponse> IniciarTraspasoEntreMetas(IniciarTraspasoEntreMetasRequest request)
        {
            // Transfers between goals have only a start and a finish method in this class, and no
            // justificante method.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.IniciarTraspasoEntreMetas(request);
            });
        }

        /// <inheritdoc />
        public async Task<FinalizarTraspasoEntreMetasResponse> FinalizarTraspasoEntreMetas(FinalizarOperacionRequest request)
        {
            // Completes the transfer between goals and returns
            // FinalizarTraspasoEntreMetasResponse.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.FinalizarTraspasoEntreMetas(request);
            });
        }

        /// <inheritdoc />
        public async Task<IniciarCreacionAhorroPorcentualMetaResponse> IniciarCreacionAhorroPorcentualMeta(IniciarCreacionAhorroPorcentualMetaRequest request)
        {
            // Starts creating the percentage saving and returns a response type specific to it,
            // not the shared start type.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.IniciarCreacionAhorroPorcentualMeta(request);
            });
        }

        /// <inheritdoc />
        public async Task<FinalizarCreacionAhorroPorcentualMetaResponse> FinalizarCreacionAhorroPorcentualMeta(FinalizarOperacionRequest request)
        {
            // Completes the percentage saving creation with the shared finish request.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.FinalizarCreacionAhorroPorcentualMeta(request);
            });
        }

        /// <inheritdoc />
        public async Task<GetJustificanteCreacionAhorroPorcentualResponse> GetJustificanteCreacionAhorroPorcentual(Guid idOperacion)
        {
            // Fetches the justificante for the percentage saving creation. The method name leaves
            // out Meta, while the matching start and finish methods include it.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.GetJustificanteCreacionAhorroPorcentual(idOperacion);
            });
        }

        /// <inheritdoc />
        public async Task<IniciarCreacionTransferenciaPeriodicaResponse> IniciarCreacionTransferenciaPeriodica(IniciarCreacionTransferenciaPeriodicaRequest request)
        {
            // Starts creating the periodic transfer and returns its own response type.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.IniciarCreacionTransferenciaPeriodica(request);
            });
        }

        /// <inheritdoc />
        public async Task<FinalizarCreacionTransferenciaPeriodicaResponse> FinalizarCrearTransferenciaPeriodica(FinalizarOperacionRequest request)
        {
            // The method name uses Crear while the response type uses Creacion. Both the interface
            // member and the service call use this same name, so renaming it means changing all
            // three together.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.FinalizarCrearTransferenciaPeriodica(request);
            });
        }

        /// <inheritdoc />
        public async Task<GetJustificanteCreacionTransferenciaPeriodicaResponse> GetJustificanteCreacionTransferenciaPeriodica(Guid idOperacion)
        {
            // Forwards the operation Guid to the justificante endpoint for periodic transfer
            // creation.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.GetJustificanteCreacionTransferenciaPeriodica(idOperacion);
            });
        }

        /// <inheritdoc />
        public async Task<IniciarModificarAhorroPorcentualMetaResponse> IniciarModificarAhorroPorcentualMeta(IniciarModificarAhorroPorcentualMetaRequest request)
        {
            // Starts modifying the percentage saving and returns
            // IniciarModificarAhorroPorcentualMetaResponse.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.IniciarModificarAhorroPorcentualMeta(request);
            });
        }

        /// <inheritdoc />
        public async Task<FinalizarModificarAhorroPorcentualMetaResponse> FinalizarModificarAhorroPorcentualMeta(FinalizarOperacionRequest request)
        {
            // Completes the percentage saving modification through the no-cache path.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.FinalizarModificarAhorroPorcentualMeta(request);
            });
        }

        /// <inheritdoc />
        public async Task<GetJustificanteModificarAhorroPorcentualResponse> GetJustificanteModificarAhorroPorcentual(Guid idOperacion)
        {
            // Fetches the modification justificante by operation Guid, with no check on the value.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.GetJustificanteModificarAhorroPorcentual(idOperacion);
            });
        }

        /// <inheritdoc />
        public async Task<IniciarOperacionResponse> IniciarEliminarAhorroPorcentual(IniciarOperacionEliminarAhorroPorcentualMetaRequest request)
        {
            // Takes IniciarOperacionEliminarAhorroPorcentualMetaRequest but returns the shared
            // IniciarOperacionResponse. Among the percentage saving flows, only deletion starts
            // with the shared result type.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.IniciarEliminarAhorroPorcentual(request);
            });
        }

        /// <inheritdoc />
        public async Task<FinalizarOperacionEliminarAhorroPorcentualMetaResponse> FinalizarEliminarAhorroPorcentual(FinalizarOperacionRequest request)
        {
            // Completes the percentage saving deletion and returns
            // FinalizarOperacionEliminarAhorroPorcentualMetaResponse.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.FinalizarEliminarAhorroPorcentual(request);
            });
        }

        /// <inheritdoc />
        public async Task<GetJustificanteEliminarAhorroPorcentualResponse> GetJustificanteEliminarAhorroPorcentual(Guid idOperacion)
        {
            // Forwards the Guid to the justificante endpoint for percentage saving deletion.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.GetJustificanteEliminarAhorroPorcentual(idOperacion);
            });
        }

        /// <inheritdoc />
        public async Task<IniciarOperacionResponse> IniciarEliminacionTransferenciasPeriodica(IniciarEliminacionTransferenciaPeriodicaRequest request)
        {
            // The method name uses the plural Transferencias while its request type and the
            // matching finish method use the singular. It returns the shared
            // IniciarOperacionResponse.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.IniciarEliminacionTransferenciasPeriodica(request);
            });
        }

        /// <inheritdoc />
        public async Task<FinalizarEliminarTransferenciaPeriodicaResponse> FinalizarEliminarTransferenciaPeriodica(FinalizarOperacionRequest request)
        {
            // Completes the periodic transfer deletion with the shared finish request.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.FinalizarEliminarTransferenciaPeriodica(request);
            });
        }

        /// <inheritdoc />
        public async Task<GetJustificanteEliminarTransferenciaPeriodicaResponse> GetJustificanteEliminarTransferenciaPeriodica(Guid idOperacion)
        {
            // Fetches the justificante for the periodic transfer deletion by operation Guid.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.GetJustificanteEliminarTransferenciaPeriodica(idOperacion);
            });
        }

        /// <inheritdoc />
        public async Task<IniciarOperacionResponse> IniciarAsignacionSaldoToMeta(IniciarOperacionAsignarSaldoToMetaRequest request)
        {
            // Starts assigning balance to a goal. The start method is named Asignacion while its
            // finish counterpart is named FinalizarOperacionAsignarSaldoToMeta, so the pair does
            // not share a common stem.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.IniciarAsignacionSaldoToMeta(request);
            });
        }

        /// <inheritdoc />
        public async Task<FinalizarOperacionAsignarSaldoToMetaResponse> FinalizarOperacionAsignarSaldoToMeta(FinalizarOperacionRequest request)
        {
            // Completes the balance assignment and returns
            // FinalizarOperacionAsignarSaldoToMetaResponse.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.FinalizarOperacionAsignarSaldoToMeta(request);
            });
        }

        /// <inheritdoc />
        public async Task<GetJustificanteOperacionAsignarSaldoToMetaResponse> GetJustificanteAsignacionSaldoToMeta(Guid idOperacion)
        {
            // Fetches the balance assignment justificante. The response type is named
            // Operacion...Asignar, while the method is named Asignacion.
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.GetJustificanteAsignacionSaldoToMeta(idOperacion);
            });
        }

        /// <summary>
        /// The card rounding group names its lookups Obtener instead of Get, and each of its three
        /// start methods returns its own response type. Otherwise every method follows the same
        /// resolve, wrap and await sequence.
        /// </summary>
        public async Task<IniciarCreacionRedondeoTarjetaResponse> IniciarCreacionRedondeoTarjeta(IniciarCreacionRedondeoTarjetaRequest request)
        {
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.IniciarCreacionRedondeoTarjeta(request);
            });
        }

        /// <summary>
        /// Completes the card rounding creation with the same FinalizarOperacionRequest type as
        /// every other finish method.
        /// </summary>
        public async Task<FinalizarCreacionRedondeoTarjetaResponse> FinalizarCreacionRedondeoTarjeta(FinalizarOperacionRequest request)
        {
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.FinalizarCreacionRedondeoTarjeta(request);
            });
        }

        /// <summary>
        /// Fetches the card rounding creation justificante by operation Guid, which is forwarded
        /// unchanged.
        /// </summary>
        public async Task<ObtenerJustificanteCreacionRedondeoTarjetaResponse> ObtenerJustificanteCreacionRedondeoTarjeta(Guid idOperacion)
        {
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.ObtenerJustificanteCreacionRedondeoTarjeta(idOperacion);
            });
        }

        /// <summary>
        /// Starts modifying the card rounding and returns
        /// IniciarModificacionRedondeoTarjetaResponse.
        /// </summary>
        public async Task<IniciarModificacionRedondeoTarjetaResponse> IniciarModificacionRedondeoTarjeta(IniciarModificacionRedondeoTarjetaRequest request)
        {
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.IniciarModificacionRedondeoTarjeta(request);
            });
        }

        /// <summary>
        /// Completes the card rounding modification through the no-cache path.
        /// </summary>
        public async Task<FinalizarModificacionRedondeoTarjetaResponse> FinalizarModificacionRedondeoTarjeta(FinalizarOperacionRequest request)
        {
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.FinalizarModificacionRedondeoTarjeta(request);
            });
        }

        /// <summary>
        /// Forwards the Guid to the service exactly as received.
        /// </summary>
        public async Task<ObtenerJustificanteModificacionRedondeoTarjetaResponse> ObtenerJustificanteModificacionRedondeoTarjeta([Refit.AliasAs("idOperacion")] Guid idOperacion)
        {
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.ObtenerJustificanteModificacionRedondeoTarjeta(idOperacion);
            });
        }

        /// <summary>
        /// Starts deleting the card rounding and returns its own
        /// IniciarEliminacionRedondeoTarjetaResponse.
        /// </summary>
        public async Task<IniciarEliminacionRedondeoTarjetaResponse> IniciarEliminacionRedondeoTarjeta(IniciarEliminacionRedondeoTarjetaRequest request)
        {
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.IniciarEliminacionRedondeoTarjeta(request);
            });
        }

        /// <summary>
        /// Completes the card rounding deletion. Any failure reaches the caller through the awaited
        /// task.
        /// </summary>
        public async Task<FinalizarEliminacionRedondeoTarjetaResponse> FinalizarEliminacionRedondeoTarjeta(FinalizarOperacionRequest request)
        {
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                return service.FinalizarEliminacionRedondeoTarjeta(request);
            });
        }

        /// <summary>
        /// Fetches the justificante for the card rounding deletion, the last lookup in the class.
        /// </summary>
        public async Task<ObtenerJustificanteEliminacionRedondeoTarjetaResponse> ObtenerJustificanteEliminacionRedondeoTarjeta(Guid idOperacion)
        {
            IOperativasMetasService service = MvvmCross.Mvx.IoCProvider.Resolve<IOperativasMetasService>();
            return await MvvmCross.Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
            {
                // Same deferred call as every other method. The service runs only when
                // GetDataNoCacheJaltatix invokes this lambda.
                return service.ObtenerJustificanteEliminacionRedondeoTarjeta(idOperacion);
            });
        }
    }
}
