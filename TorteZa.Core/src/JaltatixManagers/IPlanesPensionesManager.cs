/*
 * Declares the asynchronous contract for individual pension plans. Contributions, periodic
 * contribution setup and suspension, cancellations and transfers go through simulate, start and
 * finish calls, and a set of queries lists plans, orders, movements, receipts and account status.
 * Every start call returns the common IniciarOperacionResponse, and every finish call takes the
 * shared FinalizarOperacionRequest. The external plan and insurer lookups return view model items
 * rather than contract responses.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IPlanesPensionesManager
    {
        #region Aportaciones
        Task<SimularAportacionPlanResponse> SimularAportacion(SimularAportacionPlanRequest request);
        Task<IniciarOperacionResponse> IniciarAportacion(IniciarAportacionPlanRequest request);
        Task<FinalizarAportacionPlanResponse> FinalizarAportacion(FinalizarOperacionRequest request);
        Task<SimularAltaAportacionPeriodicaResponse> SimularAltaAportacionPeriodica(SimularAltaAportacionPeriodicaRequest request);
        /// <summary>
        /// Unlike the other start calls, it takes only a Guid, with no request object.
        /// </summary>
        Task<IniciarOperacionResponse> IniciarAltaAportacionPeriodica(Guid idOperacion);
        Task<FinalizarAltaAportacionPeriodicaResponse> FinalizarAltaAportacionPeriodica(FinalizarOperacionRequest request);
        Task<SimularSuspensionAportacionPeriodicaResponse> SimularSuspensionAportacionPeriodica(SimularSuspensionAportacionPeriodicaRequest request);
        Task<IniciarOperacionResponse> IniciarSuspensionAportacionPeriodica(IniciarSuspensionAportacionPeriodicaRequest request);
        /// <summary>
        /// Returns FinalizarAnularOrdenResponse, the same type returned by the finish calls for
        /// contribution cancellations and external transfer cancellations.
        /// </summary>
        Task<FinalizarAnularOrdenResponse> FinalizarSuspensionAportacionPeriodica(FinalizarOperacionRequest request);
        #endregion

        #region Aportaciones extraordinarias
        /// <summary>
        /// Has the same request and response types as SimularAportacion, and IniciarAportacionPlan
        /// likewise matches IniciarAportacion.
        /// </summary>
        Task<SimularAportacionPlanResponse> SimularAportacionPlan(SimularAportacionPlanRequest request);
        Task<IniciarOperacionResponse> IniciarAportacionPlan(IniciarAportacionPlanRequest request);
        Task<FinalizarAportacionPlanResponse> FinalizarAltaAportacionPlan(FinalizarOperacionRequest request);
        #endregion

        #region Anulaciones aportaciones extraordinarias
        Task<IniciarOperacionResponse> IniciarAnularAportacionPlan(IniciarAnularAportacionPlanRequest request);
        Task<FinalizarAnularOrdenResponse> FinalizarAnularAportacionPlan(FinalizarOperacionRequest request);
        #endregion

        #region Traspasos
        Task<SimularTraspasoEntrePlanesResponse> SimularTraspasoEntrePlanes(SimularTraspasoEntrePlanesRequest request);
        Task<IniciarOperacionResponse> IniciarTraspasoEntrePlanes(IniciarTraspasoEntrePlanesRequest request);
        Task<FinalizarTraspasoEntrePlanesResponse> FinalizarTraspasoEntrePlanes(FinalizarOperacionRequest request);

        /// <summary>
        /// External transfers have no simulation call here; the flow begins directly with a start
        /// call.
        /// </summary>
        Task<IniciarOperacionResponse> IniciarTraspasoExterno(IniciarTraspasoExternoRequest request);
        Task<FinalizarTraspasoExternoResponse> FinalizarTraspasoExterno(FinalizarOperacionRequest request);
        Task<IniciarOperacionResponse> IniciarAnulacionTraspasoExterno(IniciarAnulacionTraspasoExternoRequest request);
        Task<FinalizarAnularOrdenResponse> FinalizarAnulacionTraspasoExterno(FinalizarOperacionRequest request);
        #endregion

        /// <summary>
        /// Both lookups return PlanesPensionesTraspasoExternoItemViewModel items, so plans and
        /// insurers share one list item shape.
        /// </summary>
        Task<IEnumerable<PlanesPensionesTraspasoExternoItemViewModel>> PlanesPensionesExternos(PlanesPensionesExternosRequest request);
        Task<IEnumerable<PlanesPensionesTraspasoExternoItemViewModel>> AseguradorasPPA(AseguradorasPPARequest request);


        /// <summary>
        /// incluirPensumo defaults to false here and in the other list and status queries that take
        /// it.
        /// </summary>
        Task<GetListadoPlanesResponse> GetListadoPlanes(bool incluirPensumo = false);
        Task<GetListadoPlanesResponse> GetListadoPlanesCuenta(string idCuenta, bool incluirPensumo = false);
        Task<IEnumerable<PlanPensionesListItem>> GetPlanesClienteByCuenta(string idCuenta, bool incluirPensumo = false);
        Task<EnlaceInformacionDocumentoResponse> InformacionReglamentaria(string codigoPlan);
        Task<GetInformacionPlanesResponse> GetInformacionPlanes(GetInformacionPlanesRequest request);
        /// <summary>
        /// Overloaded: GetSituacionCuentaPlanes(cuenta) or GetSituacionCuentaPlanes(cuenta, true)
        /// binds here, with true going to incluirPensumo. A call passing three or four arguments
        /// binds to the overload that takes esPlanPension and informacionRentabilidad.
        /// </summary>
        Task<GetSituacionCuentaPlanesResponse> GetSituacionCuentaPlanes(string numeroCuenta, bool incluirPensumo = false);
        Task<IEnumerable<OrdenPensionesListItem>> GetOrdenesAnulables(GetOrdenesRequest request);
        Task<GetOrdenesResponse> GetOrdenes(GetOrdenesRequest request);
        /// <summary>
        /// plan and fecha are optional and default to null.
        /// </summary>
        Task<ListadoMovimientosPlanResponse> ListadoMovimientosPlan(string idCuentaPlanes, string plan = null, DateTime? fecha = null);
        Task<AportacionesPeriodicasResponse> AportacionesPeriodicas(string cuentaPlan);
        Task<ConsultaJustificantePlanesResponse> ConsultaJustificantePlanes(ConsultaJustificantePlanesRequest request);
        Task<DetalleSituacionPlanResponse> DetalleSituacionPlan(string idCuentaPlanes, string idPlan);
        Task<GetDetalleCuentaPlanesResponse> GetDetalleCuentaPlanes(string idCuenta);
        Task<InformacionPlanResponse> InformacionPlan(string codigoPlan, string tipoPlan);
        Task<GetSituacionCuentaPlanesResponse> GetSituacionCuentaPlanes(string idCuenta, bool esPlanPension, bool informacionRentabilidad, bool incluirPensumo = false);
        /// <summary>
        /// These detail lookups take the operation id as a string, not as a Guid.
        /// </summary>
        Task<GetDetalleOrdenAportacionPlanResponse> GetDetalleOrdenAportacionPlan(string idOperacion);
        Task<GetDetalleTraspasoEntrePlanesResponse> GetDetalleOrdenTraspaso(string idOperacion);
        Task<GetDetalleTraspasoExternoResponse> GetDetalleOrdenTraspasoExterno(string idOperacion);
        /// <summary>
        /// Takes the id of the associated savings account and returns a plain string rather than a
        /// response object.
        /// </summary>
        Task<string> AperturaCuentaPlanesPensiones(string cuentaAhorroAsociada);
    }
}
