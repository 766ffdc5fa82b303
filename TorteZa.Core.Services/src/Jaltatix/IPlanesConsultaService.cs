/*
 * Declares the Refit client for plan queries: plan lists, account situation and detail, movements,
 * orders, periodic contributions, transfers, receipts and regulatory information. Every route is a
 * GET, so all input travels in the URL: [AliasAs] parameters fill the matching {placeholder}
 * segments, and [Query] arguments become query-string parameters. The prefix appears both as
 * /api/Planes and /api/planes and is sent exactly as written.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IPlanesConsultaService
    {
        [Get("/api/Planes/listadoPlanes")]
        Task<GetListadoPlanesResponse> GetListadoPlanes();

        /// <summary>
        /// Returns the same GetListadoPlanesResponse as GetListadoPlanes, but with idCuenta placed
        /// in the path.
        /// </summary>
        [Get("/api/Planes/{idCuenta}/listadoPlanesCuenta")]
        Task<GetListadoPlanesResponse> GetListadoPlanesCuenta([AliasAs("idCuenta")] string idCuenta);

        [Get("/api/Planes/aportacionesperiodicas/{cuentaPlan}")]
        Task<AportacionesPeriodicasResponse> AportacionesPeriodicas([AliasAs("cuentaPlan")] string cuentaPlan);

        [Get("/api/Planes/justificante")]
        Task<ConsultaJustificantePlanesResponse> ConsultaJustificantePlanes([Query] ConsultaJustificantePlanesRequest request);

        /// <summary>
        /// Arguments map to placeholders by alias, not by position: DetalleSituacionPlan("C1",
        /// "P2") requests /api/Planes/C1/cuentas/P2/plan.
        /// </summary>
        [Get("/api/Planes/{idCuentaPlanes}/cuentas/{idPlan}/plan")]
        Task<DetalleSituacionPlanResponse> DetalleSituacionPlan([AliasAs("idCuentaPlanes")] string idCuentaPlanes, [AliasAs("idPlan")] string idPlan);

        [Get("/api/Planes/{codigoPlan}/informacionReglamentaria")]
        Task<EnlaceInformacionDocumentoResponse> InformacionReglamentaria([AliasAs("codigoPlan")] string codigoPlan);

        [Get("/api/Planes/{idCuenta}/cuentas")]
        Task<GetDetalleCuentaPlanesResponse> GetDetalleCuentaPlanes([AliasAs("idCuenta")] string idCuenta);

        /// <summary>
        /// Mixes a path value with two bool query flags; both flags are non-nullable, so both are
        /// always sent.
        /// </summary>
        [Get("/api/Planes/{idCuenta}/situacionCuentaPlanes")]
        Task<GetSituacionCuentaPlanesResponse> GetSituacionCuentaPlanes([AliasAs("idCuenta")] string idCuenta, [Query] bool esPlanPension, [Query] bool informacionRentabilidad);

        [Get("/api/planes/informacionPlanes")]
        Task<GetInformacionPlanesResponse> GetInformacionPlanes([Query] GetInformacionPlanesRequest request);

        [Get("/api/Planes/{codigoPlan}/informacion/{tipoPlan}")]
        Task<InformacionPlanResponse> InformacionPlan([AliasAs("codigoPlan")] string codigoPlan, [AliasAs("tipoPlan")] string tipoPlan);

        /// <summary>
        /// fecha is nullable, and Refit leaves a null query value out of the URL, so a null fecha
        /// drops that parameter instead of sending an empty one.
        /// </summary>
        [Get("/api/Planes/cuentas/{idCuentaPlanes}/movimientos")]
        Task<ListadoMovimientosPlanResponse> ListadoMovimientosPlan([AliasAs("idCuentaPlanes")] string idCuentaPlanes, [Query] string plan, [Query] System.DateTime? fecha);

        [Get("/api/Planes/planesExternos")]
        Task<PlanesPensionesExternosResponse> PlanesPensionesExternos([Query] PlanesPensionesExternosRequest request);

        /// <summary>
        /// Combines the idCuentaPlanes path segment with the properties of GetOrdenesRequest,
        /// flattened into the query string.
        /// </summary>
        [Get("/api/planes/cuentas/{idCuentaPlanes}/ordenes")]
        Task<GetOrdenesResponse> GetOrdenes([AliasAs("idCuentaPlanes")] string idCuentaPlanes, [Query] GetOrdenesRequest request);

        [Get("/api/planes/aseguradorasPPA")]
        Task<AseguradorasPPAResponse> AseguradorasPPA([Query] AseguradorasPPARequest request);

        [Get("/api/Planes/aportacionPlan/{idOperacion}")]
        Task<GetDetalleOrdenAportacionPlanResponse> GetDetalleOrdenAportacionPlan([AliasAs("idOperacion")] string idOperacion);

        [Get("/api/Planes/traspasos/{idOperacion}")]
        Task<GetDetalleTraspasoEntrePlanesResponse> GetDetalleOrdenTraspaso([AliasAs("idOperacion")] string idOperacion);

        [Get("/api/Planes/traspasosExternos/{idOperacion}")]
        Task<GetDetalleTraspasoExternoResponse> GetDetalleOrdenTraspasoExterno([AliasAs("idOperacion")] string idOperacion);
    }
}
