/*
 * Declares a Refit client for operations on plan accounts: periodic contribution sign-up and
 * suspension, one-off contributions and their cancellation, transfers between plans, and external
 * transfers with their cancellation. Most operations are split into separate POST calls to
 * simulate, start and finish. Every finish call takes the same FinalizarOperacionRequest, so only
 * the route tells the server which operation is being closed. Each start call returns the generic
 * IniciarOperacionResponse, while the simulate and finish calls have operation-specific response
 * types, and every method sends its request object as the body.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.Models.Jaltatix;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IPlanesOperacionesService
    {
        [Post("/api/planes/aportacionPeriodica/alta/simulacion")]
        Task<SimularAltaAportacionPeriodicaResponse> SimularAltaAportacionPeriodica([Body] SimularAltaAportacionPeriodicaRequest request);

        [Post("/api/planes/aportacionPeriodica/alta/iniciar")]
        Task<IniciarOperacionResponse> IniciarAltaAportacionPeriodica([Body] IniciarAltaAportacionPeriodicaRequest request);

        [Post("/api/planes/aportacionPeriodica/alta/finalizar")]
        Task<FinalizarAltaAportacionPeriodicaResponse> FinalizarAltaAportacionPeriodica([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Suspending a periodic contribution mirrors the sign-up sequence above, with its own
        /// request types for the simulate and start steps.
        /// </summary>
        [Post("/api/planes/aportacionPeriodica/suspension/simulacion")]
        Task<SimularSuspensionAportacionPeriodicaResponse> SimularSuspensionAportacionPeriodica([Body] SimularSuspensionAportacionPeriodicaRequest request);

        [Post("/api/planes/aportacionPeriodica/suspension/iniciar")]
        Task<IniciarOperacionResponse> IniciarSuspensionAportacionPeriodica([Body] IniciarSuspensionAportacionPeriodicaRequest request);

        [Post("/api/planes/aportacionPeriodica/suspension/finalizar")]
        Task<FinalizarSuspensionAportacionPeriodicaResponse> FinalizarSuspensionAportacionPeriodica([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Opening a plan account sits under the aportacionPlan/alta route, but it is a single call
        /// with no simulate, start or finish split.
        /// </summary>
        [Post("/api/planes/aportacionPlan/alta/aperturaCuentaPlanes")]
        Task<AperturaCuentaPlanesResponse> AperturaCuentaPlanes([Body] AperturaCuentaPlanesRequest request);

        [Post("/api/planes/aportacionPlan/alta/simulacion")]
        Task<SimularAportacionPlanResponse> SimularAportacionPlan([Body] SimularAportacionPlanRequest request);

        [Post("/api/planes/aportacionPlan/alta/iniciar")]
        Task<IniciarOperacionResponse> IniciarAportacionPlan([Body] IniciarAportacionPlanRequest request);

       [Post("/api/planes/aportacionPlan/alta/finalizar")]
        Task<FinalizarAportacionPlanResponse> FinalizarAltaAportacionPlan([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Cancelling a contribution has start and finish calls but no simulation step in this
        /// interface.
        /// </summary>
        [Post("/api/planes/aportacionPlan/anular/iniciar")]
        Task<IniciarOperacionResponse> IniciarAnularAportacionPlan([Body] IniciarAnularAportacionPlanRequest request);

        [Post("/api/planes/aportacionPlan/anular/finalizar")]
        Task<FinalizarAnularAportacionPlanResponse> FinalizarAnularAportacionPlan([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Transfers between plans use the traspaso routes. External transfers below use
        /// traspasoExterno and, like the cancellations, have no simulation call.
        /// </summary>
        [Post("/api/planes/traspaso/simulacion")]
        Task<SimularTraspasoEntrePlanesResponse> SimulacionTraspasoEntrePlanes([Body] SimularTraspasoEntrePlanesRequest request);

        [Post("/api/planes/traspaso/iniciar")]
        Task<IniciarOperacionResponse> IniciarTraspasoEntrePlanes([Body] IniciarTraspasoEntrePlanesRequest request);

        [Post("/api/planes/traspaso/finalizar")]
        Task<FinalizarTraspasoEntrePlanesResponse> FinalizarTraspasoEntrePlanes([Body] FinalizarOperacionRequest request);

        [Post("/api/planes/traspasoExterno/alta/iniciar")]
        Task<IniciarOperacionResponse> IniciarTraspasoExterno([Body] IniciarTraspasoExternoRequest request);

        [Post("/api/planes/traspasoExterno/alta/finalizar")]
        Task<FinalizarTraspasoExternoResponse> FinalizarTraspasoExterno([Body] FinalizarOperacionRequest request);

        /// <summary>
        /// Cancelling an external transfer goes through its own start and finish routes under
        /// traspasoExterno/anulacion.
        /// </summary>
        [Post("/api/planes/traspasoExterno/anulacion/iniciar")]
        Task<IniciarOperacionResponse> IniciarAnulacionTraspasoExterno([Body] IniciarAnulacionTraspasoExternoRequest request);

        [Post("/api/planes/traspasoExterno/anulacion/finalizar")]
        Task<FinalizarAnulacionTraspasoExternoResponse> FinalizarAnulacionTraspasoExterno([Body] FinalizarOperacionRequest request);
    }
}
