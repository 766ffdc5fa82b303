/*
 * Wraps each card-financing operation of a resolved ITarjetasFinanciacionService (or
 * ITarjetasCancelarFinanciacionService, for the cancellation detail) in a call to the cache
 * service, and returns that service's response unchanged. The class keeps no state between calls.
 * Each method resolves its dependencies from the MvvmCross IoC container when it runs. Nothing
 * links the methods except the request objects and operation ids a caller passes from one to the
 * next, and the class imposes no order on them.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix.Tarjetas;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Tarjetas
{
    /// <summary>
    /// Every call here goes through GetDataNoCacheJaltatix, so financing steps, simulations and
    /// receipts are always fetched live and never served from the local cache.
    /// </summary>
    public class TarjetasFinanciacionManager : ITarjetasFinanciacionManager
    {

        /// <summary>
        /// Both services are resolved inside the method, not in a constructor, so they only need to
        /// be registered in the container by the time this runs. A missing registration shows up as
        /// an exception from Resolve here.
        /// </summary>
        public async Task<FinalizarFinanciacionMovimientoAplazarResponse> FinalizarFinanciacionMovimientoAplazar(FinalizarOperacionRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaFinanciacionService = Mvx.IoCProvider.Resolve<ITarjetasFinanciacionService>();

            // The service call is passed as a lambda so the cache service decides when to invoke
            // it. The request is forwarded as captured, with no check or change, and the awaited
            // result is returned as it comes back.
            return await _cacheService.GetDataNoCacheJaltatix(() => _tarjetaFinanciacionService.FinalizarFinanciacionMovimientoAplazar(request));
        }

        /// <summary>
        /// Keyed only by the operation Guid; this method does not check which operation the id
        /// refers to before forwarding it.
        /// </summary>
        public async Task<GetJustificanteFinanciacionMovimientoAplazarResponse> GetJustificanteFinanciacionMovimientoAplazar(Guid idOperacion)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaFinanciacionService = Mvx.IoCProvider.Resolve<ITarjetasFinanciacionService>();

            return await _cacheService.GetDataNoCacheJaltatix(() => _tarjetaFinanciacionService.GetJustificanteFinanciacionMovimientoAplazar(idOperacion));
        }

        public async Task<GetTarjetasMovimientosFinanciablesResponse> GetMovimientosFinanciables(GetTarjetasMovimientosFinanciablesRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaFinanciacionService = Mvx.IoCProvider.Resolve<ITarjetasFinanciacionService>();

            return await _cacheService.GetDataNoCacheJaltatix(() => _tarjetaFinanciacionService.GetMovimientosFinanciables(request));
        }

        public async Task<IniciarFinanciacionMovimientoAplazarResponse> IniciarFinanciacionMovimientoAplazar(IniciarFinanciacionMovimientoAplazarRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaFinanciacionService = Mvx.IoCProvider.Resolve<ITarjetasFinanciacionService>();

            return await _cacheService.GetDataNoCacheJaltatix(() => _tarjetaFinanciacionService.IniciarFinanciacionMovimientoAplazar(request));
        }

        public async Task<SimularFinanciacionMovimientoAplazarResponse> SimularFinanciacionMovimientoAplazar(SimularFinanciacionMovimientoAplazarRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaFinanciacionService = Mvx.IoCProvider.Resolve<ITarjetasFinanciacionService>();

            return await _cacheService.GetDataNoCacheJaltatix(() => _tarjetaFinanciacionService.SimularFinanciacionMovimientoAplazar(request));
        }

        /// <summary>
        /// Two overloads share this name. This one takes a request and returns
        /// GetDetalleMovimientoFinanciacionResponse; the next takes a Guid and returns
        /// GetDetalleFinanciacionResponse. The argument type therefore selects both the service
        /// overload and the result type.
        /// </summary>
        public async Task<GetDetalleMovimientoFinanciacionResponse> GetDetalleFinanciacion(GetDetalleMovimientoFinanciacionRequest request)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaFinanciacionService = Mvx.IoCProvider.Resolve<ITarjetasFinanciacionService>();

            return await _cacheService.GetDataNoCacheJaltatix(() => _tarjetaFinanciacionService.GetDetalleFinanciacion(request));
        }

        public async Task<GetDetalleFinanciacionResponse> GetDetalleFinanciacion(Guid idOperacion)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetaFinanciacionService = Mvx.IoCProvider.Resolve<ITarjetasFinanciacionService>();

            return await _cacheService.GetDataNoCacheJaltatix(() => _tarjetaFinanciacionService.GetDetalleFinanciacion(idOperacion));
        }

        public async Task<GetDetalleCancelarFinanciacionResponse> GetDetalleCancelarFinanciacion(Guid idOperacion)
        {
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            // Despite the local variable name, this resolves ITarjetasCancelarFinanciacionService.
            // It is the only method here that does not use ITarjetasFinanciacionService.
            var _tarjetaFinanciacionService = Mvx.IoCProvider.Resolve<ITarjetasCancelarFinanciacionService>();

            return await _cacheService.GetDataNoCacheJaltatix(() => _tarjetaFinanciacionService.GetDetalleCancelarFinanciacion(idOperacion));
        }
    }
}
