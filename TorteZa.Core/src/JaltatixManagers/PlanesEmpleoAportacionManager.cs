/*
 * Exposes workplace pension plan operations by forwarding each call to one of three
 * container-resolved services: one for extraordinary contributions, one for cancelling those
 * contributions, and one for read-only queries. Each method resolves its service and
 * ICacheService, then hands GetDataNoCacheJaltatix a lambda that awaits a single service call and
 * returns its response unchanged. Contributions move through simulate, start, finish and receipt
 * methods, and cancellations through start, finish and receipt methods, with receipts and
 * cancellation starts keyed by an operation Guid. The manager checks no order between these calls,
 * keeps nothing between them, and forwards every argument, null or not, without validation.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Aportaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.AnulacionAportacion;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.Services.Jaltatix.PlanesEmpleo.AnulacionAportacion;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Manager layer between view models and the Jaltatix services for workplace pension plans.
    /// It holds no state; every method resolves its service and the cache service from the
    /// MvvmCross container on each call, so registrations made or replaced after construction are
    /// picked up.
    /// </summary>
    public class PlanesEmpleoAportacionManager : IPlanesEmpleoAportacionManager
    {
        /// <summary>
        /// The request is captured by the lambda and passed as-is, and the simulation response
        /// comes back uninspected, so the caller must check the outcome.
        /// </summary>
        public async Task<SimularAportacionExtraordinariaPlanEmpleoResponse> SimulacionAportacionPlanEmpleo(SimularAportacionExtraordinariaPlanEmpleoRequest request)
        {
            // Resolution runs before the wrapper is entered, so a missing container registration
            // fails here and GetDataNoCacheJaltatix is never called.
            var _planesEmpleoAportacionManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionService>();
            var _cachedData = Mvx.IoCProvider.Resolve<ICacheService>();
            // Every call goes through GetDataNoCacheJaltatix, so results are fetched from the
            // backend each time rather than reused. Contribution and cancellation steps change
            // server state, so a cached simulation or order could show stale amounts or statuses.
            return await _cachedData.GetDataNoCacheJaltatix(async () =>
            {
                return await _planesEmpleoAportacionManager.SimulacionAportacionPlanEmpleo(request);
            });
        }
        /// <summary>
        /// Nothing here requires a prior simulation, so the caller decides whether
        /// SimulacionAportacionPlanEmpleo runs first and which simulated values go into this
        /// request.
        /// </summary>
        public async Task<IniciarAportacionExtraordinariaPlanEmpleoResponse> IniciarAportacionPlanEmpleo(IniciarAportacionExtraordinariaPlanEmpleoRequest request)
        {
            var _planesEmpleoAportacionManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionService>();
            var _cachedData = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cachedData.GetDataNoCacheJaltatix(async () =>
            {
                return await _planesEmpleoAportacionManager.IniciarAportacionPlanEmpleo(request);
            });
        }
        /// <summary>
        /// Takes the generic FinalizarOperacionRequest, the same type
        /// FinalizarAnulacionAportacionPlanEmpleo uses. Only the service resolved below decides
        /// that a contribution, rather than a cancellation, is finished.
        /// </summary>
        public async Task<FinalizarAportacionExtraordinariaPlanEmpleoResponse> FinalizarAportacionPlanEmpleo(FinalizarOperacionRequest request)
        {
            var _planesEmpleoAportacionManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionService>();
            var _cachedData = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cachedData.GetDataNoCacheJaltatix(async () =>
            {
                return await _planesEmpleoAportacionManager.FinalizarAportacionPlanEmpleo(request);
            });
        }
        /// <summary>
        /// The receipt is looked up by operation Guid alone, which is forwarded unchecked, so
        /// Guid.Empty also reaches the service.
        /// </summary>
        public async Task<GetJustificanteAportacionExtraordinariaPlanEmpleoResponse> ObtenerJustificanteAportacionPlanEmpleo(Guid idOperacion)
        {
            var _planesEmpleoAportacionManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionService>();
            var _cachedData = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cachedData.GetDataNoCacheJaltatix(async () =>
            {
                return await _planesEmpleoAportacionManager.ObtenerJustificanteAportacionPlanEmpleo(idOperacion);
            });
        }

        /// <summary>
        /// Unlike the contribution methods, this one builds its own request and sets only
        /// IdOperacion from the Guid, so any other request fields keep their default values.
        /// </summary>
        public async Task<IniciarAnulacionAportacionExtraordinariaPlanEmpleoResponse> IniciarAnulacionAportacionPlanEmpleo(Guid idOperacion)
        {
            // The cancellation methods resolve IPlanesEmpleoAnulacionAportacionService, a
            // different service from the contribution one, even though the local keeps the same
            // name.
            var _planesEmpleoAportacionManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoAnulacionAportacionService>();
            var _cachedData = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cachedData.GetDataNoCacheJaltatix(async () =>
            {
                return await _planesEmpleoAportacionManager.IniciarAnulacionAportacionPlanEmpleo(
                    new IniciarAnulacionAportacionExtraordinariaPlanEmpleoRequest()
                    {
                        IdOperacion = idOperacion,
                    });
            });
        }
        /// <summary>
        /// Same request type as FinalizarAportacionPlanEmpleo. Passing it here sends it to the
        /// cancellation service instead.
        /// </summary>
        public async Task<FinalizarAnulacionAportacionExtraordinariaPlanEmpleoResponse> FinalizarAnulacionAportacionPlanEmpleo(FinalizarOperacionRequest request)
        {
            var _planesEmpleoAportacionManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoAnulacionAportacionService>();
            var _cachedData = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cachedData.GetDataNoCacheJaltatix(async () =>
            {
                return await _planesEmpleoAportacionManager.FinalizarAnulacionAportacionPlanEmpleo(request);
            });
        }
        /// <summary>
        /// Fetches the cancellation receipt by Guid from the cancellation service. The response
        /// type names PlanPensionesEmpleo, unlike the contribution receipt.
        /// </summary>
        public async Task<GetJustificanteAnulacionAportacionExtraordinariaPlanPensionesEmpleoResponse> ObtenerJustificanteAnulacionAportacionPlanEmpleo(Guid idOperacion)
        {
            var _planesEmpleoAportacionManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoAnulacionAportacionService>();
            var _cachedData = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cachedData.GetDataNoCacheJaltatix(async () =>
            {
                return await _planesEmpleoAportacionManager.ObtenerJustificanteAnulacionAportacionPlanEmpleo(idOperacion);
            });
        }

        #region CONSULTAS
        /// <summary>
        /// The request is built from cuentaPlan before the wrapper runs, so the lambda captures one
        /// fixed object, and a null cuentaPlan is stored in CuentaPlan unchanged.
        /// </summary>
        public async Task<ObtenerPlanesEmpleoResponse> ObtenerPlanesEmpleo(string cuentaPlan)
        {
            var request = new ObtenerPlanesEmpleoRequest() { CuentaPlan = cuentaPlan };
            var _planesEmpleoConsultasManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoConsultasService>();
            var _cachedData = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cachedData.GetDataNoCacheJaltatix(async () =>
            {
                return await _planesEmpleoConsultasManager.ObtenerPlanesEmpleo(request);
            });
        }

        /// <summary>
        /// This and every method below resolves IPlanesEmpleoConsultasService and only reads
        /// through it.
        /// </summary>
        public async Task<ObtenerOrdenesPlanesEmpleoResponse> ObtenerOrdenesPlanesEmpleo(ObtenerOrdenesPlanesEmpleoRequest request)
        {
            var _planesEmpleoConsultasManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoConsultasService>();
            var _cachedData = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cachedData.GetDataNoCacheJaltatix(async () =>
            {
                return await _planesEmpleoConsultasManager.ObtenerOrdenesPlanesEmpleo(request);
            });
        }
        /// <summary>
        /// Contribution order lookup by Guid. It differs from the cancellation lookup below only in
        /// the service method called and the response type.
        /// </summary>
        public async Task<ObtenerOrdenAportacionPlanEmpleoResponse> ObtenerOrdenAportacionPlanEmpleo(Guid idOperacion)
        {
            var _planesEmpleoConsultasManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoConsultasService>();
            var _cachedData = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cachedData.GetDataNoCacheJaltatix(async () =>
            {
                return await _planesEmpleoConsultasManager.ObtenerOrdenAportacionPlanEmpleo(idOperacion);
            });
        }

        /// <summary>
        /// The method name says AnulacionAportacion, while the response type is
        /// ObtenerOrdenAnulacionPlanEmpleoResponse. Callers must use that type.
        /// </summary>
        public async Task<ObtenerOrdenAnulacionPlanEmpleoResponse> ObtenerOrdenAnulacionAportacionPlanEmpleo(Guid idOperacion)
        {
            var _planesEmpleoConsultasManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoConsultasService>();
            var _cachedData = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cachedData.GetDataNoCacheJaltatix(async () =>
            {
                return await _planesEmpleoConsultasManager.ObtenerOrdenAnulacionAportacionPlanEmpleo(idOperacion);
            });
        }

        /// <summary>
        /// plan and fecha default to null and are forwarded as null, which leaves the service to
        /// decide what a missing filter means. For example, ListadoMovimientosPlanEmpleo("X") sends
        /// ("X", null, null).
        /// </summary>
        public async Task<ListadoMovimientosPlanResponse> ListadoMovimientosPlanEmpleo(string idCuentaPlanes, string plan = null, DateTime? fecha = null)
        {
            var _planesEmpleoConsultasManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoConsultasService>();
            var _cachedData = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cachedData.GetDataNoCacheJaltatix(async () =>
            {
                return await _planesEmpleoConsultasManager.ListadoMovimientosPlanEmpleo(idCuentaPlanes, plan, fecha);
            });
        }
        /// <summary>
        /// Both flags default to false and are passed through exactly, so a call with only idCuenta
        /// sends (idCuenta, false, false). Rentability data is only requested when the caller sets
        /// informacionRentabilidad.
        /// </summary>
        public async Task<GetSituacionCuentaPlanesResponse> GetSituacionCuentaPlanesEmpleo(string idCuenta, bool esPlanPension = false, bool informacionRentabilidad = false)
        {
            var _planesEmpleoConsultasManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoConsultasService>();
            var _cachedData = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cachedData.GetDataNoCacheJaltatix(async () =>
            {
                return await _planesEmpleoConsultasManager.GetSituacionCuentaPlanesEmpleo(idCuenta, esPlanPension, informacionRentabilidad);
            });
        }
        public async Task<DetalleSituacionPlanResponse> DetalleSituacionPlan(string idCuentaPlanes, string idPlan)
        {
            // Despite the local name, this resolves the same query service as the other
            // consultation methods.
            var _planesEmpleoPlanManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoConsultasService>();
            var _cachedData = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cachedData.GetDataNoCacheJaltatix(async () =>
            {
                return await _planesEmpleoPlanManager.DetalleSituacionPlan(idCuentaPlanes, idPlan);
            });
        }
        /// <summary>
        /// Sends idCuenta alone to the query service and returns the account detail response
        /// unchanged.
        /// </summary>
        public async Task<GetDetalleCuentaPlanesResponse> GetDetalleCuentaPlanes(string idCuenta)
        {
            var _planesEmpleoConsultasManager = Mvx.IoCProvider.Resolve<IPlanesEmpleoConsultasService>();
            var _cachedData = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cachedData.GetDataNoCacheJaltatix(async () =>
            {
                return await _planesEmpleoConsultasManager.GetDetalleCuentaPlanes(idCuenta);
            });
        }

        #endregion
    }
}
