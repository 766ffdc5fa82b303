/*
 * Fetches savings-goal data from IConsultasMetasService: the goal list, the detail of one goal,
 * its movements, the percentage-savings concepts, and the detail of each kind of movement. Every
 * method resolves the service and ICacheService from the MvvmCross IoC container on each call. It
 * wraps the service call in a lambda and hands it to GetDataNoCacheJaltatix, then returns what
 * that call yields. The class has no fields, so calls share no state and need no order.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Meta
{
    public class ConsultasMetasManager : IConsultasMetasManager
    {
        /// <summary>
        /// Returns what GetDataNoCacheJaltatix yields for the goal with this id. The id is captured
        /// by the lambda and reaches the service only when the cache service invokes it.
        /// </summary>
        public async Task<GetDetalleMetaResponse> GetDetalleMeta(Guid idMeta)
        {
            // Both services are resolved on each call rather than stored, so the current container
            // registration is used every time.
            var _service = Mvx.IoCProvider.Resolve<IConsultasMetasService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var result = await _cacheService.GetDataNoCacheJaltatix(() => _service.GetDetalleMeta(idMeta));

            return result;
        }

        /// <summary>
        /// The service call takes no arguments, so which goals come back is decided entirely by the
        /// service.
        /// </summary>
        public async Task<ObtenerMetasResponse> ObtenerMetas()
        {
            var _service = Mvx.IoCProvider.Resolve<IConsultasMetasService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var result = await _cacheService.GetDataNoCacheJaltatix(() => _service.ObtenerMetas());

            // Guards against a null response or a null Metas list. An empty list passes the guard
            // and the loops below visit nothing.
            if(result != null && result.Metas != null)
            {
                result.Metas.ForEach(m => Math.Round(m.SaldoMeta));
                result.Metas.ForEach(m => Math.Round(m.Importe));
            }

            return result;
        }

        public async Task<GetMovimientosMetaResponse> GetMovimientosMeta(Guid idMeta)
        {
            var _service = Mvx.IoCProvider.Resolve<IConsultasMetasService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var result = await _cacheService.GetDataNoCacheJaltatix(() => _service.GetMovimientosMeta(idMeta));

            return result;
        }

        /// <summary>
        /// The response type name differs from the method name; the method passes through whatever
        /// the service returns for the percentage-savings concepts.
        /// </summary>
        public async Task<ObtenerConceptosAhorroPorcentualIngresoResponse> ObtenerConceptosAhorroPorcentual()
        {
            var _service = Mvx.IoCProvider.Resolve<IConsultasMetasService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var result = await _cacheService.GetDataNoCacheJaltatix(() => _service.ObtenerConceptosAhorroPorcentual());

            return result;
        }

        /// <summary>
        /// Needs both the goal id and the movement id; both are captured by the lambda and
        /// forwarded unchanged.
        /// </summary>
        public async Task<GetDetalleMovimientoAportacionResponse> GetDetalleMovimientoAportacion(Guid idMeta, Guid idMovimiento)
        {
            var _service = Mvx.IoCProvider.Resolve<IConsultasMetasService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var result = await _cacheService.GetDataNoCacheJaltatix(() => _service.GetDetalleMovimientoAportacion(idMeta,idMovimiento));

            return result;
        }

        /// <summary>
        /// Same shape as the contribution detail above, but for a withdrawal movement of the goal.
        /// </summary>
        public async Task<GetDetalleMovimientoRetiradaResponse> GetDetalleMovimientoRetirada(Guid idMeta, Guid idMovimiento)
        {
            var _service = Mvx.IoCProvider.Resolve<IConsultasMetasService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var result = await _cacheService.GetDataNoCacheJaltatix(() => _service.GetDetalleMovimientoRetirada(idMeta, idMovimiento));

            return result;
        }

        public async Task<GetDetalleMovimientoAhorroPorcentualResponse> GetDetalleMovimientoAhorroPorcentual(Guid idMeta, Guid idMovimiento)
        {
            var _service = Mvx.IoCProvider.Resolve<IConsultasMetasService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var result = await _cacheService.GetDataNoCacheJaltatix(() => _service.GetDetalleMovimientoAhorroPorcentual(idMeta, idMovimiento));

            return result;
        }

        /// <summary>
        /// Takes a request object instead of a movement id, and passes it to the service unchanged
        /// alongside idMeta.
        /// </summary>
        public async Task<GetDetalleMovimientoTransferenciaPeriodicaResponse> GetDetalleMovimientoTransferenciaPeriodica(Guid idMeta, GetDetalleMovimientoTransferenciaPeriodicaRequest request)
        {
            var _service = Mvx.IoCProvider.Resolve<IConsultasMetasService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var result = await _cacheService.GetDataNoCacheJaltatix(() => _service.GetDetalleMovimientoTransferenciaPeriodica(idMeta, request));

            return result;
        }

        /// <summary>
        /// Unlike the other movement-detail calls, the movement id here is a long rather than a
        /// Guid.
        /// </summary>
        public async Task<GetDetalleMovimientoRedondeoTarjetaResponse> GetDetalleMovimientoRedondeoTarjeta(Guid idMeta, long idMovimiento)
        {
            var _service = Mvx.IoCProvider.Resolve<IConsultasMetasService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

            var result = await _cacheService.GetDataNoCacheJaltatix(() => _service.GetDetalleMovimientoRedondeoTarjeta(idMeta, idMovimiento));

            return result;
        }
    }
}
