/*
 * Refit client contract for reading the detail of confirming operations on the financing side.
 * Each of the six GET methods targets one operation kind, named by its own route segment under
 * /api/confirming/consulta/operaciones. Each one takes the operation Guid as the last route
 * segment and returns a response type specific to that kind.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Confirming;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IConfirmingConsultaParaFinancierasService
    {
        /// <summary>
        /// Refit formats the Guid into the {idOperacion} placeholder. Every method below follows
        /// the same pattern, so a wrong kind of operation id reaches the wrong route without any
        /// type error.
        /// </summary>
        [Get("/api/confirming/consulta/operaciones/amortizacion-financiacion/{idOperacion}")]
        Task<GetDetalleAmortizacionFinanciacionResponse> DetalleAmortizacionFinanciacion(Guid idOperacion);

        [Get("/api/confirming/consulta/operaciones/anulacion-recompra/{idOperacion}")]
        Task<GetDetalleAnulacionRecompraFacturasResponse> DetalleAnulacionRecompraFacturas(Guid idOperacion);

        [Get("/api/confirming/consulta/operaciones/cancelacion-financiacion/{idOperacion}")]
        Task<GetDetalleCancelarFinanciacionResponse> DetalleCancelarFinanciacion(Guid idOperacion);

        [Get("/api/confirming/consulta/operaciones/financiacion/{idOperacion}")]
        Task<GetDetalleFinanciacionResponse> DetalleFinanciacion(Guid idOperacion);

        [Get("/api/confirming/consulta/operaciones/modificacion-financiacion/{idOperacion}")]
        Task<GetDetalleModificacionFinanciacionResponse> DetalleModificacionFinanciacion(Guid idOperacion);

        [Get("/api/confirming/consulta/operaciones/recompra/{idOperacion}")]
        Task<GetDetalleRecompraFacturasResponse> DetalleRecompraFacturas(Guid idOperacion);
    }
}
