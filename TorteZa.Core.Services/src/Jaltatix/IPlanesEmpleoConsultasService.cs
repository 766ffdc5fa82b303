/*
 * Declares a read-only Refit client for employment-plan data: plan lists, contribution and
 * cancellation orders, movements and account situation, all issued as GET requests. Request
 * objects marked [Query] are flattened by Refit into query-string pairs, and parameters named in
 * [AliasAs] fill the matching placeholders in the route. The last four methods target the
 * /api/Planes routes rather than /api/planes-empleo.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using Refit;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IPlanesEmpleoConsultasService
    {
        [Get("/api/planes-empleo")]
        Task<ObtenerPlanesEmpleoResponse> ObtenerPlanesEmpleo([Query] ObtenerPlanesEmpleoRequest request);

        [Get("/api/planes-empleo/ordenes")]
        Task<ObtenerOrdenesPlanesEmpleoResponse> ObtenerOrdenesPlanesEmpleo([Query] ObtenerOrdenesPlanesEmpleoRequest request);

        [Get("/api/planes-empleo/ordenes/{idOperacion}")]
        Task<ObtenerOrdenAportacionPlanEmpleoResponse> ObtenerOrdenAportacionPlanEmpleo([AliasAs("idOperacion")] System.Guid idOperacion);

        [Get("/api/planes-empleo/ordenes/anulacion/{idOperacion}")]
        Task<ObtenerOrdenAnulacionPlanEmpleoResponse> ObtenerOrdenAnulacionAportacionPlanEmpleo([AliasAs("idOperacion")] System.Guid idOperacion);

        /// <summary>
        /// plan and fecha are query parameters, and Refit leaves a null value out of the query
        /// string.
        /// </summary>
        [Get("/api/Planes/cuentas/{idCuentaPlanes}/movimientos")]
        Task<ListadoMovimientosPlanResponse> ListadoMovimientosPlanEmpleo([AliasAs("idCuentaPlanes")] string idCuentaPlanes, [Query] string plan, [Query] DateTime? fecha);

        /// <summary>
        /// Both flags are non-nullable bools, so they always appear in the query string, as true or
        /// false.
        /// </summary>
        [Get("/api/Planes/{idCuenta}/situacionCuentaPlanes")]
        Task<GetSituacionCuentaPlanesResponse> GetSituacionCuentaPlanesEmpleo([AliasAs("idCuenta")] string idCuenta, [Query] bool esPlanPension, [Query] bool informacionRentabilidad);

        [Get("/api/Planes/{idCuentaPlanes}/cuentas/{idPlan}/plan")]
        Task<DetalleSituacionPlanResponse> DetalleSituacionPlan([AliasAs("idCuentaPlanes")] string idCuentaPlanes, [AliasAs("idPlan")] string idPlan);

        [Get("/api/Planes/{idCuenta}/cuentas")]
        Task<GetDetalleCuentaPlanesResponse> GetDetalleCuentaPlanes([AliasAs("idCuenta")] string idCuenta);
    }
}
