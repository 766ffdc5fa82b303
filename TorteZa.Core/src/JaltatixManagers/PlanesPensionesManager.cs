/*
 * Exposes pension-plan queries and operations to the app by resolving a plans operations or plans
 * query service from the MvvmCross container at call time and running each service call through
 * the shared cache service. Nearly every method hands its call to GetDataNoCacheJaltatix and
 * returns the awaited response unchanged. Only the external-plan and PPA-insurer lists use
 * GetDataCacheJaltatix, with a fixed file key and short lifetime, and reshape the results into
 * view-model items. The listing and situation methods drop plans whose code starts with
 * CODIGO_PLAN_PENSUMO unless the caller passes incluirPensumo as true. Operations are grouped as
 * Simular, Iniciar and Finalizar methods, and the Finalizar methods take a
 * FinalizarOperacionRequest.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.Services;
using MvvmCross;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Microsoft.AspNetCore.SignalR.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Holds no per-operation state. The only field is the cache service, so one instance can serve
    /// every screen and concurrent calls share nothing except that service.
    /// </summary>
    public class PlanesPensionesManager : IPlanesPensionesManager
    {
        /// <summary>
        /// Prefix used to hide plans from the listings. The filters use StartsWith, so a code equal
        /// to this value, or this value followed by any further characters, is removed, while a
        /// code that merely contains it elsewhere is kept.
        /// </summary>
        public const string CODIGO_PLAN_PENSUMO = "0360003338";

        /// <summary>
        /// Resolved once in the constructor and reused by every method. The plans services, by
        /// contrast, are resolved fresh on each call.
        /// </summary>
        private readonly ICacheService _cacheService;

        /// <summary>
        /// Resolves ICacheService immediately, so the container must already have it registered
        /// when the manager is created.
        /// </summary>
        public PlanesPensionesManager()
        {
            _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
        }

        /// <summary>
        /// Makes the same service call as SimularAportacionPlan below. The service is passed inside
        /// a delegate so that GetDataNoCacheJaltatix decides when to invoke it.
        /// </summary>
        public async Task<SimularAportacionPlanResponse> SimularAportacion(SimularAportacionPlanRequest request)
        {
            IPlanesOperacionesService planesService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesService.SimularAportacionPlan(request);
            });
        }

        /// <summary>
        /// Same service call as IniciarAportacionPlan. The returned IniciarOperacionResponse is the
        /// start step of a one-off contribution.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarAportacion(IniciarAportacionPlanRequest request)
        {
            IPlanesOperacionesService planesService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesService.IniciarAportacionPlan(request);
            });
        }

        /// <summary>
        /// Calls FinalizarAltaAportacionPlan on the service, the same as the
        /// FinalizarAltaAportacionPlan method of this class.
        /// </summary>
        public async Task<FinalizarAportacionPlanResponse> FinalizarAportacion(FinalizarOperacionRequest request)
        {
            IPlanesOperacionesService planesService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesService.FinalizarAltaAportacionPlan(request);
            });
        }

        /// <summary>
        /// Simulation step of the recurring-contribution flow. The request is forwarded to the
        /// service as received.
        /// </summary>
        public async Task<SimularAltaAportacionPeriodicaResponse> SimularAltaAportacionPeriodica(SimularAltaAportacionPeriodicaRequest request)
        {
            IPlanesOperacionesService planesService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesService.SimularAltaAportacionPeriodica(request);
            });
        }

        /// <summary>
        /// Unlike the other Iniciar methods, this one takes only the operation id. It builds a new
        /// IniciarAltaAportacionPeriodicaRequest with IdOperacion set and leaves every other
        /// property at its default.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarAltaAportacionPeriodica(Guid idOperacion)
        {
            IPlanesOperacionesService planesService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesService.IniciarAltaAportacionPeriodica(new IniciarAltaAportacionPeriodicaRequest() { IdOperacion = idOperacion });
            });
        }

        /// <summary>
        /// Completion step for setting up a recurring contribution. The service response is
        /// returned without changes.
        /// </summary>
        public async Task<FinalizarAltaAportacionPeriodicaResponse> FinalizarAltaAportacionPeriodica(FinalizarOperacionRequest request)
        {
            IPlanesOperacionesService planesService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesService.FinalizarAltaAportacionPeriodica(request);
            });
        }

        /// <summary>
        /// Simulation step for suspending a recurring contribution. It forwards the request to the
        /// service as is.
        /// </summary>
        public async Task<SimularSuspensionAportacionPeriodicaResponse> SimularSuspensionAportacionPeriodica(SimularSuspensionAportacionPeriodicaRequest request)
        {
            IPlanesOperacionesService planesService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesService.SimularSuspensionAportacionPeriodica(request);
            });
        }

        /// <summary>
        /// Start step for suspending a recurring contribution. It returns the service's
        /// IniciarOperacionResponse unchanged.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarSuspensionAportacionPeriodica(IniciarSuspensionAportacionPeriodicaRequest request)
        {
            IPlanesOperacionesService planesService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesService.IniciarSuspensionAportacionPeriodica(request);
            });
        }

        /// <summary>
        /// Returns a FinalizarAnularOrdenResponse instead of the service's own type, so callers can
        /// treat suspensions, cancellations and external-transfer cancellations with one result
        /// shape.
        /// </summary>
        public async Task<FinalizarAnularOrdenResponse> FinalizarSuspensionAportacionPeriodica(FinalizarOperacionRequest request)
        {
            IPlanesOperacionesService planesService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            var r = await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return planesService.FinalizarSuspensionAportacionPeriodica(request);
            });
            // Copies only EstadoFirma, Mensaje and Titulo, so any other data in the service
            // response is dropped. A null result would throw here instead of being passed on.
            return new FinalizarAnularOrdenResponse { EstadoFirma = r.EstadoFirma, Mensaje = r.Mensaje, Titulo = r.Titulo };
        }

        /// <summary>
        /// Simulation step of the one-off contribution flow. It makes the same service call as
        /// SimularAportacion.
        /// </summary>
        public async Task<SimularAportacionPlanResponse> SimularAportacionPlan(SimularAportacionPlanRequest request)
        {
            IPlanesOperacionesService planesService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesService.SimularAportacionPlan(request);
            });
        }

        /// <summary>
        /// Start step of the one-off contribution flow. It makes the same service call as
        /// IniciarAportacion.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarAportacionPlan(IniciarAportacionPlanRequest request)
        {
            IPlanesOperacionesService planesService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesService.IniciarAportacionPlan(request);
            });
        }

        /// <summary>
        /// Completion step of the one-off contribution flow. It makes the same service call as
        /// FinalizarAportacion.
        /// </summary>
        public async Task<FinalizarAportacionPlanResponse> FinalizarAltaAportacionPlan(FinalizarOperacionRequest request)
        {
            IPlanesOperacionesService planesService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesService.FinalizarAltaAportacionPlan(request);
            });
        }

        /// <summary>
        /// Start step for cancelling a contribution order. The request is forwarded unchanged.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarAnularAportacionPlan(IniciarAnularAportacionPlanRequest request)
        {
            IPlanesOperacionesService planesService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesService.IniciarAnularAportacionPlan(request);
            });
        }

        /// <summary>
        /// Completion step for cancelling a contribution order. Like
        /// FinalizarSuspensionAportacionPeriodica, it reduces the service response to the common
        /// cancel-order shape.
        /// </summary>
        public async Task<FinalizarAnularOrdenResponse> FinalizarAnularAportacionPlan(FinalizarOperacionRequest request)
        {
            IPlanesOperacionesService planesService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            var r = await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesService.FinalizarAnularAportacionPlan(request);
            });
            // Copies only the signature state, message and title. A null service result throws at
            // this line.
            return new FinalizarAnularOrdenResponse { EstadoFirma = r.EstadoFirma, Mensaje = r.Mensaje, Titulo = r.Titulo };
        }

        /// <summary>
        /// The service method it calls is named SimulacionTraspasoEntrePlanes, not
        /// SimularTraspasoEntrePlanes like this wrapper.
        /// </summary>
        public async Task<SimularTraspasoEntrePlanesResponse> SimularTraspasoEntrePlanes(SimularTraspasoEntrePlanesRequest request)
        {
            IPlanesOperacionesService planesOperacionService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => 
            {
                return planesOperacionService.SimulacionTraspasoEntrePlanes(request);
            });
        }

        /// <summary>
        /// Start step for a transfer between plans. The request is forwarded unchanged.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarTraspasoEntrePlanes(IniciarTraspasoEntrePlanesRequest request)
        {
            IPlanesOperacionesService planesOperacionService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => 
            {
                return planesOperacionService.IniciarTraspasoEntrePlanes(request);
            });
        }

        /// <summary>
        /// Completion step for a transfer between plans. The service response is returned as is.
        /// </summary>
        public async Task<FinalizarTraspasoEntrePlanesResponse> FinalizarTraspasoEntrePlanes(FinalizarOperacionRequest request)
        {
            IPlanesOperacionesService planesOperacionService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => 
            {
                return planesOperacionService.FinalizarTraspasoEntrePlanes(request);
            });
        }

        /// <summary>
        /// Start step for an external transfer. The request is forwarded to the operations service.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarTraspasoExterno(IniciarTraspasoExternoRequest request)
        {
            IPlanesOperacionesService planesService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesService.IniciarTraspasoExterno(request);
            });
        }

        /// <summary>
        /// Completion step for an external transfer. The service response is returned unchanged.
        /// </summary>
        public async Task<FinalizarTraspasoExternoResponse> FinalizarTraspasoExterno(FinalizarOperacionRequest request)
        {
            IPlanesOperacionesService planesService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesService.FinalizarTraspasoExterno(request);
            });
        }

        /// <summary>
        /// Start step for cancelling an external transfer. The request is forwarded unchanged.
        /// </summary>
        public async Task<IniciarOperacionResponse> IniciarAnulacionTraspasoExterno(IniciarAnulacionTraspasoExternoRequest request)
        {
            IPlanesOperacionesService planesService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesService.IniciarAnulacionTraspasoExterno(request);
            });
        }

        /// <summary>
        /// Completion step for cancelling an external transfer. The service response is collapsed
        /// into FinalizarAnularOrdenResponse with only the signature state, message and title.
        /// </summary>
        public async Task<FinalizarAnularOrdenResponse> FinalizarAnulacionTraspasoExterno(FinalizarOperacionRequest request)
        {
            IPlanesOperacionesService planesService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            var r = await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesService.FinalizarAnulacionTraspasoExterno(request);
            });
            return new FinalizarAnularOrdenResponse { EstadoFirma = r.EstadoFirma, Mensaje = r.Mensaje, Titulo = r.Titulo };
        }

        /// <summary>
        /// One of two methods that go through the cached path. The key is the fixed string
        /// "planes_pensiones_externos.txt" and does not depend on the request, so every request is
        /// stored under the same entry.
        /// </summary>
        public async Task<IEnumerable<PlanesPensionesTraspasoExternoItemViewModel>> PlanesPensionesExternos(PlanesPensionesExternosRequest request)
        {
            IPlanesConsultaService planesService = Mvx.IoCProvider.Resolve<IPlanesConsultaService>();
            var r = await _cacheService.GetDataCacheJaltatix("planes_pensiones_externos.txt", Constants.CACHE_SHORTER, () =>
            {
                return planesService.PlanesPensionesExternos(request);
            }, true);
            // Builds one item per external plan. Id and NumeroDGSPlan both take NumeroDGSPlan.
            // Because Select is lazy, the mapping runs each time the result is enumerated, and a
            // null PlanesPensionesExternos list throws.
            return r.PlanesPensionesExternos.Select(p => new PlanesPensionesTraspasoExternoItemViewModel
            {
                Id = p.NumeroDGSPlan,
                Nombre = p.NombrePlan,
                Entidad = p.Entidad,
                NombreGestora = p.NombreGestora,
                NumeroDGSPlan = p.NumeroDGSPlan
            });
        }

        /// <summary>
        /// Uses its own fixed cache key, "planes_pensiones_ppa.txt", with the same short lifetime
        /// as the external-plan list. The request is not part of that key.
        /// </summary>
        public async Task<IEnumerable<PlanesPensionesTraspasoExternoItemViewModel>> AseguradorasPPA(AseguradorasPPARequest request)
        {
            IPlanesConsultaService planesService = Mvx.IoCProvider.Resolve<IPlanesConsultaService>();
            var r = await _cacheService.GetDataCacheJaltatix("planes_pensiones_ppa.txt", Constants.CACHE_SHORTER, () =>
            {
                return planesService.AseguradorasPPA(request);
            }, true);
            // Reuses the external-plan item type for insurers. Id, NumeroDGSAseguradora and
            // NumeroDGSPlan all take the insurer's NumeroDGSAseguradora, Entidad comes from
            // EntidadDeposito, and NombreGestora is left unset.
            return r.AseguradorasPPA.Select(p => new PlanesPensionesTraspasoExternoItemViewModel
            {
                Id = p.NumeroDGSAseguradora,
                Nombre = p.NombreAseguradora,
                Entidad = p.EntidadDeposito,
                NumeroDGSAseguradora = p.NumeroDGSAseguradora,
                NumeroDGSPlan = p.NumeroDGSAseguradora
            });
        }

        /// <summary>
        /// Hides the prefixed plans by default. Callers must pass true to receive the full list.
        /// </summary>
        public async Task<GetListadoPlanesResponse> GetListadoPlanes(bool incluirPensumo = false)
        {
            IPlanesConsultaService planesService = Mvx.IoCProvider.Resolve<IPlanesConsultaService>();
            var r = await _cacheService.GetDataNoCacheJaltatix(() => 
            {
                return planesService.GetListadoPlanes();
            });
            // The filtered sequence replaces r.Planes on the response object itself, so the caller
            // receives the already filtered response. For example, a plan whose CodigoPlan begins
            // with CODIGO_PLAN_PENSUMO is dropped and any other plan is kept.
            if (!incluirPensumo)
            {
                // Where is lazy, so the StartsWith test runs when Planes is enumerated. A plan
                // with a null CodigoPlan would throw at that point.
                r.Planes = r.Planes.Where(p => !p.CodigoPlan.StartsWith(CODIGO_PLAN_PENSUMO));
            }
            return r;
        }

        /// <summary>
        /// Applies the same default filter as GetListadoPlanes, but to the plans of a single
        /// account.
        /// </summary>
        public async Task<GetListadoPlanesResponse> GetListadoPlanesCuenta(string idCuenta, bool incluirPensumo = false)
        {
            IPlanesConsultaService planesService = Mvx.IoCProvider.Resolve<IPlanesConsultaService>();
            var r = await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesService.GetListadoPlanesCuenta(idCuenta);
            });
            if (!incluirPensumo)
            {
                // Replaces the Planes list on the returned response with the lazily filtered
                // sequence.
                r.Planes = r.Planes.Where(p => !p.CodigoPlan.StartsWith(CODIGO_PLAN_PENSUMO));
            }
            return r;
        }

        /// <summary>
        /// Builds on GetListadoPlanesCuenta, so the prefix filter is applied before the PlanCliente
        /// check.
        /// </summary>
        public async Task<IEnumerable<PlanPensionesListItem>> GetPlanesClienteByCuenta(string idCuenta, bool incluirPensumo = false)
        {
            var r = await GetListadoPlanesCuenta(idCuenta, incluirPensumo);
            // Keeps only plans with PlanCliente set, so a listed plan the client does not hold is
            // skipped. The balance comes from ImporteValorLiquidativo cast to double, and the
            // currency is always "EUR".
            return r.Planes.Where(p => p.PlanCliente).Select(p => new PlanPensionesListItem
            {
                Id = p.CodigoPlan,
                Nombre = p.Nombre,
                Saldo = new AmountViewModel
                {
                    Amount = (double)p.ImporteValorLiquidativo,
                    Currency = "EUR"
                }
            });
        }

        /// <summary>
        /// Fetches the regulatory document link for the given plan code through the query service.
        /// </summary>
        public async Task<EnlaceInformacionDocumentoResponse> InformacionReglamentaria(string codigoPlan)
        {
            IPlanesConsultaService planesService = Mvx.IoCProvider.Resolve<IPlanesConsultaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return planesService.InformacionReglamentaria(codigoPlan);
            });
        }

        /// <summary>
        /// Forwards the request to the query service and returns its response unchanged.
        /// </summary>
        public async Task<GetInformacionPlanesResponse> GetInformacionPlanes(GetInformacionPlanesRequest request)
        {
            IPlanesConsultaService planesConsultaService = Mvx.IoCProvider.Resolve<IPlanesConsultaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesConsultaService.GetInformacionPlanes(request);
            });
        }

        /// <summary>
        /// Shortcut for the four-argument overload below, with both service flags set to true.
        /// </summary>
        public async Task<GetSituacionCuentaPlanesResponse> GetSituacionCuentaPlanes(string numeroCuenta, bool incluirPensumo = false)
        {
            IPlanesConsultaService planesConsultaService = Mvx.IoCProvider.Resolve<IPlanesConsultaService>();
            var r = await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesConsultaService.GetSituacionCuentaPlanes(numeroCuenta, true, true);
            });
            if (!incluirPensumo)
            {
                // This filter tests the Plan field of each DatosPlanes entry. A null
                // SituacionCuenta throws here whenever incluirPensumo is false.
                r.SituacionCuenta.DatosPlanes = r.SituacionCuenta.DatosPlanes.Where(p => !p.Plan.StartsWith(CODIGO_PLAN_PENSUMO));
            }
            return r;
        }

        /// <summary>
        /// Never returns null. The result starts as an empty list and stays empty when the
        /// response, its Ordenes, or the order set itself is missing.
        /// </summary>
        public async Task<IEnumerable<OrdenPensionesListItem>> GetOrdenesAnulables(GetOrdenesRequest request)
        {
            IEnumerable<OrdenPensionesListItem> valoresLista = new List<OrdenPensionesListItem>();
            IPlanesConsultaService planesConsultaService = Mvx.IoCProvider.Resolve<IPlanesConsultaService>();
            GetOrdenesResponse response = await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                // The account is passed separately, taken from request.Cuenta, alongside the whole
                // request.
                return planesConsultaService.GetOrdenes(request.Cuenta, request);
            });
            if (response != null && response.Ordenes != null && response.Ordenes.Any())
            {
                // Keeps only orders with PermiteAnulacion set and wraps each one in
                // OrdenPensionesListItem. The query is deferred until the caller enumerates it.
                valoresLista = from o in response.Ordenes
                               where o.PermiteAnulacion
                               select new OrdenPensionesListItem(o);
            }
            return valoresLista;
        }

        /// <summary>
        /// Same service call as GetOrdenesAnulables, but the raw response is returned without
        /// filtering or null checks.
        /// </summary>
        public async Task<GetOrdenesResponse> GetOrdenes(GetOrdenesRequest request)
        {
            IPlanesConsultaService planesConsultaService = Mvx.IoCProvider.Resolve<IPlanesConsultaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return planesConsultaService.GetOrdenes(request.Cuenta, request);
            });
        }

        /// <summary>
        /// When plan and fecha are omitted, they reach the service as null.
        /// </summary>
        public async Task<ListadoMovimientosPlanResponse> ListadoMovimientosPlan(string idCuentaPlanes, string plan = null, DateTime? fecha = null)
        {
            IPlanesConsultaService planesConsultaService = Mvx.IoCProvider.Resolve<IPlanesConsultaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return planesConsultaService.ListadoMovimientosPlan(idCuentaPlanes, plan, fecha);
            });
        }

        /// <summary>
        /// Fetches the recurring contributions of a plan account. The service response is returned
        /// unchanged.
        /// </summary>
        public async Task<AportacionesPeriodicasResponse> AportacionesPeriodicas(string cuentaPlan)
        {
            IPlanesConsultaService _planesConsultaService = Mvx.IoCProvider.Resolve<IPlanesConsultaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _planesConsultaService.AportacionesPeriodicas(cuentaPlan);
            });
        }

        /// <summary>
        /// Forwards the receipt request to the query service and returns its response as is.
        /// </summary>
        public async Task<ConsultaJustificantePlanesResponse> ConsultaJustificantePlanes(ConsultaJustificantePlanesRequest request)
        {
            IPlanesConsultaService _planesConsultaService = Mvx.IoCProvider.Resolve<IPlanesConsultaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _planesConsultaService.ConsultaJustificantePlanes(request);
            });
        }

        /// <summary>
        /// Needs both the plan account id and the plan id. It returns the service response
        /// unchanged.
        /// </summary>
        public async Task<DetalleSituacionPlanResponse> DetalleSituacionPlan(string idCuentaPlanes, string idPlan)
        {
            IPlanesConsultaService _planesConsultaService = Mvx.IoCProvider.Resolve<IPlanesConsultaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _planesConsultaService.DetalleSituacionPlan(idCuentaPlanes, idPlan);
            });
        }

        /// <summary>
        /// Fetches the detail of a plan account through the query service, with no reshaping.
        /// </summary>
        public async Task<GetDetalleCuentaPlanesResponse> GetDetalleCuentaPlanes(string idCuenta)
        {
            IPlanesConsultaService _planesConsultaService = Mvx.IoCProvider.Resolve<IPlanesConsultaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _planesConsultaService.GetDetalleCuentaPlanes(idCuenta);
            });
        }

        /// <summary>
        /// Passes the plan code and plan type straight to the query service.
        /// </summary>
        public async Task<InformacionPlanResponse> InformacionPlan(string codigoPlan, string tipoPlan)
        {
            IPlanesConsultaService _planesConsultaService = Mvx.IoCProvider.Resolve<IPlanesConsultaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _planesConsultaService.InformacionPlan(codigoPlan, tipoPlan);
            });
        }

        /// <summary>
        /// Exposes both service flags, where the two-argument overload fixes them to true. The same
        /// prefix filter is then applied to DatosPlanes.
        /// </summary>
        public async Task<GetSituacionCuentaPlanesResponse> GetSituacionCuentaPlanes(string idCuenta, bool esPlanPension, bool informacionRentabilidad, bool incluirPensumo = false)
        {
            IPlanesConsultaService _planesConsultaService = Mvx.IoCProvider.Resolve<IPlanesConsultaService>();
            var r = await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _planesConsultaService.GetSituacionCuentaPlanes(idCuenta, esPlanPension, informacionRentabilidad);
            });
            if (!incluirPensumo)
            {
                r.SituacionCuenta.DatosPlanes = r.SituacionCuenta.DatosPlanes.Where(p => !p.Plan.StartsWith(CODIGO_PLAN_PENSUMO));
            }
            return r;
        }

        /// <summary>
        /// Fetches the detail of a contribution order by operation id through the query service.
        /// </summary>
        public async Task<GetDetalleOrdenAportacionPlanResponse> GetDetalleOrdenAportacionPlan(string idOperacion)
        {
            IPlanesConsultaService _planesConsultaService = Mvx.IoCProvider.Resolve<IPlanesConsultaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _planesConsultaService.GetDetalleOrdenAportacionPlan(idOperacion);
            });
        }

        /// <summary>
        /// Fetches the detail of a transfer between plans by operation id.
        /// </summary>
        public async Task<GetDetalleTraspasoEntrePlanesResponse> GetDetalleOrdenTraspaso(string idOperacion)
        {
            IPlanesConsultaService _planesConsultaService = Mvx.IoCProvider.Resolve<IPlanesConsultaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _planesConsultaService.GetDetalleOrdenTraspaso(idOperacion);
            });
        }

        /// <summary>
        /// Fetches the detail of an external transfer by operation id.
        /// </summary>
        public async Task<GetDetalleTraspasoExternoResponse> GetDetalleOrdenTraspasoExterno(string idOperacion)
        {
            IPlanesConsultaService _planesConsultaService = Mvx.IoCProvider.Resolve<IPlanesConsultaService>();
            return await _cacheService.GetDataNoCacheJaltatix(() =>
            {
                return _planesConsultaService.GetDetalleOrdenTraspasoExterno(idOperacion);
            });
        }

        /// <summary>
        /// Opens a plan account linked to the given savings account and returns the new account id,
        /// which may be null or empty.
        /// </summary>
        public async Task<string> AperturaCuentaPlanesPensiones(string cuentaAhorroAsociada)
        {
            IPlanesOperacionesService planesOperacionesService = Mvx.IoCProvider.Resolve<IPlanesOperacionesService>();
            IFileService fileService = Mvx.IoCProvider.Resolve<IFileService>();
            AperturaCuentaPlanesRequest request = new AperturaCuentaPlanesRequest
            {
                CuentaAsociada = cuentaAhorroAsociada
            };
            var rta = await _cacheService.GetDataNoCacheJaltatix(() => {
                return planesOperacionesService.AperturaCuentaPlanes(request);
            });
            // DeletePrivateData is called only after the service returns a non-empty CuentaPlanes.
            // A null or empty id leaves the stored data in place.
            if (!string.IsNullOrEmpty(rta.CuentaPlanes))
            {
                fileService.DeletePrivateData();
            }

            return rta.CuentaPlanes;
        }
    }
}
