/*
 * Forwards card transfer operations to ITarjetasTraspasosService and returns each awaited result
 * from ICacheService.GetDataNoCacheJaltatix. Every method follows the same pattern. It resolves
 * the cache service and the transfer service from the MvvmCross container when the method is
 * called. It then passes the service call as a lambda that captures the caller's argument. The
 * manager has no fields, so calls share no state through it, and it enforces no order between the
 * simulate, start and finish steps. Any sequence between those steps is left to the caller.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.Consultas;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix.Tarjetas;
using MvvmCross;
using TarjetaPrepagoToCuenta = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaPrepagoToCuenta;
using TarjetaPrepagoToTarjetaCredito = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Traspasos.TarjetaPrepagoToTarjetaCredito;

namespace TorteZa.Core.JaltatixManagers.Tarjetas
{
    public class TarjetasTraspasosManager : ITarjetasTraspasosManager
    {
        /// <summary>
        /// This simulate step exists only for the account-to-credit-card direction and for the
        /// credit-card-to-account direction below. The prepaid transfers go straight to their start
        /// methods.
        /// </summary>
        public async Task<SimularOperacionCuentaToTarjetaCreditoResponse> SimulacionOperacionCuentaToTarjetaCredito(SimularOperacionCuentaToTarjetaCreditoRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetasTraspasosService = Mvx.IoCProvider.Resolve<ITarjetasTraspasosService>();
            return await cacheService.GetDataNoCacheJaltatix(() => _tarjetasTraspasosService.SimulacionOperacionCuentaToTarjetaCredito(request));
        }

        /// <summary>
        /// This is the start step of the account-to-credit-card transfer. The request is forwarded
        /// unchanged, and nothing here checks that a simulation ran first.
        /// </summary>
        public async Task<IniciarOperacionCuentaToTarjetaCreditoResponse> IniciarOperacionCuentaToTarjetaCredito(IniciarOperacionCuentaToTarjetaCreditoRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetasTraspasosService = Mvx.IoCProvider.Resolve<ITarjetasTraspasosService>();
            return await cacheService.GetDataNoCacheJaltatix(() => _tarjetasTraspasosService.IniciarOperacionCuentaToTarjetaCredito(request));
        }

        /// <summary>
        /// Every finish method takes the shared FinalizarOperacionRequest type, and only the
        /// service method that is called determines which transfer direction the request completes.
        /// </summary>
        public async Task<FinalizarOperacionCuentaToTarjetaCreditoResponse> FinalizarTraspasoCuentaToTarjetaCredito(FinalizarOperacionRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetasTraspasosService = Mvx.IoCProvider.Resolve<ITarjetasTraspasosService>();
            return await cacheService.GetDataNoCacheJaltatix(() => _tarjetasTraspasosService.FinalizarTraspasoCuentaToTarjetaCredito(request));
        }

        /// <summary>
        /// This is the start step of the account-to-prepaid-card transfer. There is no simulate
        /// method for this direction in the manager.
        /// </summary>
        public async Task<IniciarOperacionCuentaToTarjetaPrepagoResponse> IniciarOperacionCuentaToTarjetaPrepago(IniciarOperacionCuentaToTarjetaPrepagoRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetasTraspasosService = Mvx.IoCProvider.Resolve<ITarjetasTraspasosService>();
            return await cacheService.GetDataNoCacheJaltatix(() => _tarjetasTraspasosService.IniciarOperacionCuentaToTarjetaPrepago(request));
        }

        /// <summary>
        /// This completes the account-to-prepaid-card transfer with the shared
        /// FinalizarOperacionRequest. Sending it to another finish method would route it to that
        /// direction's service call instead.
        /// </summary>
        public async Task<FinalizarOperacionCuentaToTarjetaPrepagoResponse> FinalizarTraspasoCuentaToTarjetaPrepago(FinalizarOperacionRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetasTraspasosService = Mvx.IoCProvider.Resolve<ITarjetasTraspasosService>();
            return await cacheService.GetDataNoCacheJaltatix(() => _tarjetasTraspasosService.FinalizarTraspasoCuentaToTarjetaPrepago(request));
        }

        /// <summary>
        /// The manager method is named SimularTraspaso, while its request and response types use
        /// SimularOperacion. It forwards to the service method with the same name.
        /// </summary>
        public async Task<SimularOperacionTarjetaCreditoToCuentaResponse> SimularTraspasoTarjetaCreditoToCuenta(SimularOperacionTarjetaCreditoToCuentaRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetasTraspasosService = Mvx.IoCProvider.Resolve<ITarjetasTraspasosService>();
            return await cacheService.GetDataNoCacheJaltatix(() => _tarjetasTraspasosService.SimularTraspasoTarjetaCreditoToCuenta(request));
        }

        /// <summary>
        /// This is the start step of the credit-card-to-account transfer. Whatever the request
        /// contains reaches the service untouched.
        /// </summary>
        public async Task<IniciarOperacionTarjetaCreditoToCuentaResponse> IniciarTraspasoTarjetaCreditoToCuenta(IniciarOperacionTarjetaCreditoToCuentaRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetasTraspasosService = Mvx.IoCProvider.Resolve<ITarjetasTraspasosService>();
            return await cacheService.GetDataNoCacheJaltatix(() => _tarjetasTraspasosService.IniciarTraspasoTarjetaCreditoToCuenta(request));
        }

        /// <summary>
        /// This is the finish step of the credit-card-to-account transfer. It uses the same
        /// FinalizarOperacionRequest type as the other finish methods.
        /// </summary>
        public async Task<FinalizarOperacionTarjetaCreditoToCuentaResponse> FinalizarTraspasoTarjetaCreditoToCuenta(FinalizarOperacionRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetasTraspasosService = Mvx.IoCProvider.Resolve<ITarjetasTraspasosService>();
            return await cacheService.GetDataNoCacheJaltatix(() => _tarjetasTraspasosService.FinalizarTraspasoTarjetaCreditoToCuenta(request));
        }

        /// <summary>
        /// This is the start step of the credit-card-to-prepaid-card transfer. The lambda captures
        /// the request reference, so the service receives the same object.
        /// </summary>
        public async Task<IniciarOperacionTarjetaCreditoToTarjetaPrepagoResponse> IniciarTraspasoTarjetaCreditoToTarjetaPrepago(IniciarOperacionTarjetaCreditoToTarjetaPrepagoRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetasTraspasosService = Mvx.IoCProvider.Resolve<ITarjetasTraspasosService>();
            return await cacheService.GetDataNoCacheJaltatix(() => _tarjetasTraspasosService.IniciarTraspasoTarjetaCreditoToTarjetaPrepago(request));
        }

        /// <summary>
        /// This completes the credit-card-to-prepaid-card transfer, and the service call runs only
        /// when the cache wrapper invokes the delegate.
        /// </summary>
        public async Task<FinalizarOperacionTarjetaCreditoToTarjetaPrepagoResponse> FinalizarTraspasoTarjetaCreditoToTarjetaPrepago(FinalizarOperacionRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetasTraspasosService = Mvx.IoCProvider.Resolve<ITarjetasTraspasosService>();
            return await cacheService.GetDataNoCacheJaltatix(() => _tarjetasTraspasosService.FinalizarTraspasoTarjetaCreditoToTarjetaPrepago(request));
        }

        /// <summary>
        /// TarjetaPrepagoToCuenta is the namespace alias declared among the usings. It qualifies
        /// these request and response types so they come from the
        /// Tarjetas.Traspasos.TarjetaPrepagoToCuenta namespace.
        /// </summary>
        public async Task<TarjetaPrepagoToCuenta.IniciarOperacionTraspasoTarjetaPrepagoToCuentaResponse> IniciarTraspasoTarjetaPrepagoToCuenta(TarjetaPrepagoToCuenta.IniciarOperacionTraspasoTarjetaPrepagoToCuentaRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetasTraspasosService = Mvx.IoCProvider.Resolve<ITarjetasTraspasosService>();
            return await cacheService.GetDataNoCacheJaltatix(() => _tarjetasTraspasosService.IniciarTraspasoTarjetaPrepagoToCuenta(request));
        }

        /// <summary>
        /// The return type is qualified through the TarjetaPrepagoToCuenta alias, but the parameter
        /// is the shared FinalizarOperacionRequest.
        /// </summary>
        public async Task<TarjetaPrepagoToCuenta.FinalizarOperacionTraspasoTarjetaPrepagoToCuentaResponse> FinalizarTraspasoTarjetaPrepagoToCuenta(FinalizarOperacionRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetasTraspasosService = Mvx.IoCProvider.Resolve<ITarjetasTraspasosService>();
            return await cacheService.GetDataNoCacheJaltatix(() => _tarjetasTraspasosService.FinalizarTraspasoTarjetaPrepagoToCuenta(request));
        }

        /// <summary>
        /// The name drops the Traspaso word used by the other start methods, and the types come
        /// through the TarjetaPrepagoToTarjetaCredito alias.
        /// </summary>
        public async Task<TarjetaPrepagoToTarjetaCredito.IniciarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoResponse> IniciarTarjetaPrepagoToTarjetaCredito(TarjetaPrepagoToTarjetaCredito.IniciarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetasTraspasosService = Mvx.IoCProvider.Resolve<ITarjetasTraspasosService>();
            return await cacheService.GetDataNoCacheJaltatix(() => _tarjetasTraspasosService.IniciarTarjetaPrepagoToTarjetaCredito(request));
        }

        /// <summary>
        /// This is the finish step of the prepaid-card-to-credit-card transfer. Its response type
        /// is resolved through the TarjetaPrepagoToTarjetaCredito alias.
        /// </summary>
        public async Task<TarjetaPrepagoToTarjetaCredito.FinalizarOperacionTraspasoTarjetaPrepagoToTarjetaCreditoResponse> FinalizarTarjetaPrepagoToTarjetaCredito(FinalizarOperacionRequest request)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetasTraspasosService = Mvx.IoCProvider.Resolve<ITarjetasTraspasosService>();
            return await cacheService.GetDataNoCacheJaltatix(() => _tarjetasTraspasosService.FinalizarTarjetaPrepagoToTarjetaCredito(request));
        }

        /// <summary>
        /// Guid is a value type, so the lambda captures a copy of idOperacion and later changes by
        /// the caller cannot affect it.
        /// </summary>
        public async Task<GetJustificanteOperacionTraspasoTarjetaResponse> GetJustificanteOperacionTraspasoTarjeta(Guid idOperacion)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetasTraspasosService = Mvx.IoCProvider.Resolve<ITarjetasTraspasosService>();
            return await cacheService.GetDataNoCacheJaltatix(() => _tarjetasTraspasosService.GetJustificanteOperacionTraspasoTarjeta(idOperacion));
        }

        /// <summary>
        /// This looks up an operation by its identifier rather than a request object. The captured
        /// Guid is passed to the service unchanged.
        /// </summary>
        public async Task<ObtenerDetalleOperacionTraspasosTarjetasResponse> ObtenerDetalleOperacionTraspasosTarjetas(Guid idOperacion)
        {
            var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            var _tarjetasTraspasosService = Mvx.IoCProvider.Resolve<ITarjetasTraspasosService>();
            return await cacheService.GetDataNoCacheJaltatix(() => _tarjetasTraspasosService.ObtenerDetalleOperacionTraspasosTarjetas(idOperacion));
        }
    }
}
