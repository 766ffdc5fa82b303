/*
 * Refit contract for the impuestos routes. Payments and their anulaciones of tasasTributosRecibos
 * share one shape: a POST iniciar call, a POST finalizar call taking the shared
 * FinalizarOperacionRequest, POST routes to leave the operation pending and to continue it, and
 * GET routes keyed by idOperacion to delete it, fetch its justificante and read its detail. The
 * remaining routes list operations and read detail for SeguridadSocial and AEAT payments and
 * anulaciones.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AEAT;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.AnulacionTasasTributosRecibos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos.SeguridadSocial;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IImpuestosService
    {
        [Post("/api/impuestos/tasastributosrecibos/iniciar")]
        Task<IniciarOperacionResponse> IniciarPagoTasasTributosRecibos(IniciarPagoTasasTributosRecibosRequest request);

        [Post("/api/impuestos/tasastributosrecibos/finalizar")]
        Task<FinalizarPagoTasasTributosRecibosResponse> FinalizarPagoTasasTributosRecibos(FinalizarOperacionRequest request);
        
        /// <summary>
        /// Leaving a payment pending and continuing it take their own request types rather than
        /// FinalizarOperacionRequest, and each returns its own response type.
        /// </summary>
        [Post("/api/impuestos/tasastributosrecibos/pendiente")]
        Task<DejarPendientePagoTasasTributosRecibosResponse> DejarPendientePagoTasasTributosRecibos(DejarPendientePagoTasasTributosRecibosRequest request);

        [Post("/api/impuestos/tasastributosrecibos/pendiente/continuar")]
        Task<ContinuarPagoPendienteTasasTributosRecibosResponse> ContinuarPagoPendienteTasasTributosRecibos(ContinuarPagoPendienteTasasTributosRecibosRequest request);

        /// <summary>
        /// Deletion is a GET on this route, not a DELETE; the Guid idOperacion is written into the
        /// {idOperacion} path segment as text, and the same holds for every Guid route below.
        /// </summary>
        [Get("/api/impuestos/tasastributosrecibos/{idOperacion}/borrar")]
        Task<BorrarPagoTasasTributosRecibosResponse> BorrarPagoTasasTributosRecibos(Guid idOperacion);

        [Get("/api/impuestos/tasastributosrecibos/{idOperacion}/justificante")]
        Task<GetJustificantePagoTasasTributosRecibosResponse> GetJustificantePagoTasasTributosRecibos(Guid idOperacion);

        [Get("/api/impuestos/tasastributosrecibos/alta/{idOperacion}")]
        Task<GetDetallePagoTasasTributosRecibosImpuestoResponse> GetDetallePagoTasasTributosRecibos(Guid idOperacion);

        /// <summary>
        /// The anulacion routes spell the segment tasasTributosRecibos with capitals, unlike the
        /// lowercase payment routes above; Refit sends each path exactly as written.
        /// </summary>
        [Post("/api/impuestos/tasasTributosRecibos/anulacion/iniciar")]
        Task<IniciarAnulacionPagoTasasTributosRecibosResponse> IniciarAnulacionPagoTasasTributosRecibos(IniciarAnulacionPagoTasasTributosRecibosRequest request);

        [Post("/api/impuestos/tasasTributosRecibos/anulacion/finalizar")]
        Task<FinalizarAnulacionPagoTasasTributosRecibosResponse> FinalizarAnulacionPagoTasasTributosRecibos(FinalizarOperacionRequest request);

        [Get("/api/impuestos/tasasTributosRecibos/anulacion/{idOperacion}/borrar")]
        Task<BorrarAnulacionPagoTasasTributosRecibosResponse> BorrarAnulacionPagoTasasTributosRecibos(Guid idOperacion);

        [Post("/api/impuestos/tasasTributosRecibos/anulacion/pendiente/continuar")]
        Task<ContinuarAnulacionPagoTasasTributosRecibosResponse> ContinuarAnulacionPagoTasasTributosRecibos(ContinuarAnulacionPagoTasasTributosRecibosRequest request);

        [Post("/api/impuestos/tasasTributosRecibos/anulacion/pendiente")]
        Task<DejarPendienteAnulacionPagoTasasTributosRecibosResponse> DejarPendienteAnulacionPagoTasasTributosRecibos(DejarPendienteAnulacionPagoTasasTributosRecibosRequest request);

        [Get("/api/impuestos/tasasTributosRecibos/anulacion/{idOperacion}/justificante")]
        Task<GetJustificanteAnulacionPagoTasasTributosRecibosResponse> GetJustificanteAnulacionPagoTasasTributosRecibos(Guid idOperacion);

        [Get("/api/impuestos/tasasTributosRecibos/anulacion/{idOperacion}")]
        Task<GetDetalleAnulacionPagoTasasTributosRecibosImpuestoResponse> DetalleAnulacionPagoTasasTributosRecibos(Guid idOperacion);

        /// <summary>
        /// Listing uses POST, so the GetOperacionesImpuestosRequest object travels in the body
        /// rather than in the query string.
        /// </summary>
        [Post("/api/impuestos/operaciones")]
        Task<GetOperacionesImpuestosResponse> GetOperacionesImpuestos(GetOperacionesImpuestosRequest request);

        /// <summary>
        /// The SeguridadSocial and AEAT routes below only read detail by idOperacion; this
        /// interface declares no iniciar or finalizar calls for them.
        /// </summary>
        [Get("/api/impuestos/seguridadSocial/alta/{idOperacion}")]
        Task<GetDetallePagoSeguridadSocialImpuestoResponse> GetDetallePagoSeguridadSocial(Guid idOperacion);

        [Get("/api/impuestos/seguridadSocial/anulacion/{idOperacion}")]
        Task<GetDetalleAnulacionPagoSeguridadSocialImpuestoResponse> GetDetalleAnulacionPagoSeguridadSocial(Guid idOperacion);

        [Get("/api/impuestos/aeat/anulacion/{idOperacion}")]
        Task<GetDetalleAnulacionPagoAEATResponse> DetalleAnulacionPagoAEAT(Guid idOperacion);

        [Get("/api/impuestos/aeat/alta/{idOperacion}")]
        Task<GetDetallePagoAEATResponse> GetDetalleOperacionAEAT(Guid idOperacion);
    }
}
