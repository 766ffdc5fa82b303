/*
 * Refit client contract for querying goals (metas). It reads the list of goals, one goal's detail,
 * its movements, contributions and withdrawals, the percentage-savings concepts, and the detail of
 * single movements by kind. Routes that concern one goal take the goal Guid as {idMeta}, and most
 * movement-detail routes add the movement id as a second placeholder.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IConsultasMetasService
    {
        [Get("/api/Metas/ordenes")]
        Task<ObtenerMetasResponse> ObtenerMetas();

        [Get("/api/Metas/{idMeta}")]
        Task<GetDetalleMetaResponse> GetDetalleMeta(Guid idMeta);

        [Get("/api/metas/{idMeta}/movimientos")]
        Task<GetMovimientosMetaResponse> GetMovimientosMeta(Guid idMeta);

        [Get("/api/metas/{idMeta}/aportacionesEnMeta")]
        Task<GetAportacionesEnMetaResponse> GetAportacionesEnMeta(Guid idMeta);

        [Get("/api/metas/{idMeta}/retiradasDeMeta")]
        Task<GetRetiradasDeMetaResponse> GetRetiradasDeMeta(Guid idMeta);

        [Get("/api/metas/conceptosAhorroPorcentualIngreso")]
        Task<ObtenerConceptosAhorroPorcentualIngresoResponse> ObtenerConceptosAhorroPorcentual();

        /// <summary>
        /// Contribution, withdrawal and percentage-savings movement details share this two-Guid
        /// shape. They differ only in the segment after movimiento.
        /// </summary>
        [Get("/api/metas/{idMeta}/movimiento/aportacion/{idMovimiento}")]
        Task<GetDetalleMovimientoAportacionResponse> GetDetalleMovimientoAportacion(Guid idMeta, Guid idMovimiento);

        [Get("/api/metas/{idMeta}/movimiento/retirada/{idMovimiento}")]
        Task<GetDetalleMovimientoRetiradaResponse> GetDetalleMovimientoRetirada(Guid idMeta, Guid idMovimiento);

        [Get("/api/metas/{idMeta}/movimiento/ahorroPorcentual/{idMovimiento}")]
        Task<GetDetalleMovimientoAhorroPorcentualResponse> GetDetalleMovimientoAhorroPorcentual(Guid idMeta, Guid idMovimiento);

        /// <summary>
        /// Unlike its sibling routes, this one has no movement placeholder. The request object's
        /// properties select the movement, and Refit sends them as query-string parameters next to
        /// the idMeta path segment.
        /// </summary>
        [Get("/api/metas/{idMeta}/movimiento/transferenciaPeriodica")]
        Task<GetDetalleMovimientoTransferenciaPeriodicaResponse> GetDetalleMovimientoTransferenciaPeriodica(Guid idMeta, [Query] GetDetalleMovimientoTransferenciaPeriodicaRequest request);

        /// <summary>
        /// Here the movement identifier is a long rather than a Guid, so callers need the numeric
        /// id for card-rounding movements.
        /// </summary>
        [Get("/api/metas/{idMeta}/movimiento/redondeoTarjeta/{idMovimiento}")]
        Task<GetDetalleMovimientoRedondeoTarjetaResponse> GetDetalleMovimientoRedondeoTarjeta(Guid idMeta, long idMovimiento);
    }
}
