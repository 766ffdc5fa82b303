/*
 * Declares the asynchronous contract for employment pension plan contributions. Extraordinary
 * contributions and their cancellations are split into separate start and finish calls, and
 * contributions also have a simulation step. Queries return plans, orders, movements and account
 * status. The finish calls take the shared FinalizarOperacionRequest, while receipts, cancellation
 * starts and order lookups are keyed by a Guid operation id.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Aportaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.AnulacionAportacion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IPlanesEmpleoAportacionManager
    {
        #region Aportaciones extraordinarias
        Task<SimularAportacionExtraordinariaPlanEmpleoResponse> SimulacionAportacionPlanEmpleo(SimularAportacionExtraordinariaPlanEmpleoRequest request);
        Task<IniciarAportacionExtraordinariaPlanEmpleoResponse> IniciarAportacionPlanEmpleo(IniciarAportacionExtraordinariaPlanEmpleoRequest request);
        /// <summary>
        /// Takes the shared FinalizarOperacionRequest rather than a contribution-specific type, so
        /// the same request shape closes both this flow and the cancellation flow.
        /// </summary>
        Task<FinalizarAportacionExtraordinariaPlanEmpleoResponse> FinalizarAportacionPlanEmpleo(FinalizarOperacionRequest request);
        Task<GetJustificanteAportacionExtraordinariaPlanEmpleoResponse> ObtenerJustificanteAportacionPlanEmpleo(Guid idOperacion);
        #endregion

        #region Anulaciones aportaciones extraordinarias
        /// <summary>
        /// Starts a cancellation from just the Guid of an existing operation, with no request
        /// object.
        /// </summary>
        Task<IniciarAnulacionAportacionExtraordinariaPlanEmpleoResponse> IniciarAnulacionAportacionPlanEmpleo(Guid idOperacion);
        Task<FinalizarAnulacionAportacionExtraordinariaPlanEmpleoResponse> FinalizarAnulacionAportacionPlanEmpleo(FinalizarOperacionRequest request);
        Task<GetJustificanteAnulacionAportacionExtraordinariaPlanPensionesEmpleoResponse> ObtenerJustificanteAnulacionAportacionPlanEmpleo(Guid idOperacion);
        #endregion

        #region Consultas planes y operaciones asociadas
        Task<ObtenerPlanesEmpleoResponse> ObtenerPlanesEmpleo(string cuentaPlan);
        Task<ObtenerOrdenesPlanesEmpleoResponse> ObtenerOrdenesPlanesEmpleo(ObtenerOrdenesPlanesEmpleoRequest request);
        Task<ObtenerOrdenAportacionPlanEmpleoResponse> ObtenerOrdenAportacionPlanEmpleo(Guid idOperacion);
        Task<ObtenerOrdenAnulacionPlanEmpleoResponse> ObtenerOrdenAnulacionAportacionPlanEmpleo(Guid idOperacion);
        #endregion
        #region Consultas Disponibles
        /// <summary>
        /// Only the account id is required; omitting plan and fecha passes null for both.
        /// </summary>
        Task<ListadoMovimientosPlanResponse> ListadoMovimientosPlanEmpleo(string idCuentaPlanes, string plan = null, DateTime? fecha = null);
        /// <summary>
        /// Both flags default to false, so GetSituacionCuentaPlanesEmpleo(id) is the same call as
        /// GetSituacionCuentaPlanesEmpleo(id, false, false).
        /// </summary>
        Task<GetSituacionCuentaPlanesResponse> GetSituacionCuentaPlanesEmpleo(string idCuenta, bool esPlanPension = false, bool informacionRentabilidad = false);
        Task<DetalleSituacionPlanResponse> DetalleSituacionPlan(string idCuentaPlanes, string idPlan);
        Task<GetDetalleCuentaPlanesResponse> GetDetalleCuentaPlanes(string idCuenta);
        #endregion
    }
}
