/*
 * Declares savings-goal queries: list goals, a goal's detail and movements, percentage-saving
 * concepts, and per-movement details. Each movement detail lookup takes the goal Guid plus a
 * movement key, whose form depends on the movement kind. Contributions, withdrawals and percentage
 * savings use a Guid, periodic transfers a request object, and card rounding a long.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;

namespace TorteZa.Core.JaltatixManagers.Meta
{
    public interface IConsultasMetasManager
    {
        Task<ObtenerMetasResponse> ObtenerMetas();
        Task<GetDetalleMetaResponse> GetDetalleMeta(Guid idMeta);
        Task<GetMovimientosMetaResponse> GetMovimientosMeta(Guid idMeta);
        Task<ObtenerConceptosAhorroPorcentualIngresoResponse> ObtenerConceptosAhorroPorcentual();
        Task<GetDetalleMovimientoAportacionResponse> GetDetalleMovimientoAportacion(Guid idMeta,Guid idMovimiento);
        Task<GetDetalleMovimientoRetiradaResponse> GetDetalleMovimientoRetirada(Guid idMeta, Guid idMovimiento);
        Task<GetDetalleMovimientoAhorroPorcentualResponse> GetDetalleMovimientoAhorroPorcentual(Guid idMeta,Guid idMovimiento);
        /// <summary>
        /// The periodic-transfer movement is identified by a request object instead of a bare id.
        /// </summary>
        Task<GetDetalleMovimientoTransferenciaPeriodicaResponse> GetDetalleMovimientoTransferenciaPeriodica(Guid idMeta,GetDetalleMovimientoTransferenciaPeriodicaRequest request);
        /// <summary>
        /// Unlike the other movement lookups, this one takes the movement id as a long, not a Guid.
        /// </summary>
        Task<GetDetalleMovimientoRedondeoTarjetaResponse> GetDetalleMovimientoRedondeoTarjeta(Guid idMeta,long idMovimiento);



    }
}
