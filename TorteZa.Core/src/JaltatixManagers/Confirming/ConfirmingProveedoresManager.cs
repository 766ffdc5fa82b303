/*
 * Fetches detail records for confirming-supplier operations identified by a Guid. There are six
 * kinds of detail: activating or deactivating automatic advance, advancing an invoice batch,
 * modifying an account, modifying an account's invoices, and informing an account. Every method
 * follows one pattern: it resolves the consulting service and the cache service from the MvvmCross
 * container on each call, then runs the service call through the cache service's no-cache path and
 * returns the result unchanged. Nothing is held in fields, so no state is shared between calls and
 * the methods can be called in any order.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers.Confirming
{
    public class ConfirmingProveedoresManager : IConfirmingProveedoresManager
    {
        /// <summary>
        /// idOperacion is captured by the delegate, which runs only when the cache service invokes
        /// it. No check is made here on the Guid, including Guid.Empty.
        /// </summary>
        public async Task<GetDetalleActivarAnticipoAutomaticoResponse> GetDetalleActivarAnticipoAutomatico(Guid idOperacion)
        {
            var _confirmingProveedoresService = Mvx.IoCProvider.Resolve<IConfirmingConsultaProveedoresService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cacheService.GetDataNoCacheJaltatix(
                    actionExecution: () => _confirmingProveedoresService.GetDetalleActivarAnticipoAutomatico(idOperacion)
             ).ConfigureAwait(false);
        }

        /// <summary>
        /// Same pattern as the method above, using the batch-advance detail call of the consulting
        /// service.
        /// </summary>
        public async Task<GetDetalleAnticiparLoteFacturasResponse> GetDetalleAnticiparLoteFacturas(Guid idOperacion)
        {
            var _confirmingProveedoresService = Mvx.IoCProvider.Resolve<IConfirmingConsultaProveedoresService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cacheService.GetDataNoCacheJaltatix(
                actionExecution: () => _confirmingProveedoresService.GetDetalleAnticiparLoteFacturas(idOperacion)
             ).ConfigureAwait(false);
        }

        /// <summary>
        /// Uses the deactivation counterpart of GetDetalleActivarAnticipoAutomatico and goes
        /// through the same no-cache path.
        /// </summary>
        public async Task<GetDetalleDesactivarAnticipoAutomaticoResponse> GetDetalleDesactivarAnticipoAutomatico(Guid idOperacion)
        {
            var _confirmingProveedoresService = Mvx.IoCProvider.Resolve<IConfirmingConsultaProveedoresService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cacheService.GetDataNoCacheJaltatix(
                    actionExecution: () => _confirmingProveedoresService.GetDetalleDesactivarAnticipoAutomatico(idOperacion)
             ).ConfigureAwait(false);
        }

        /// <summary>
        /// Returns the account-modification detail for the operation, with no caching and no local
        /// state.
        /// </summary>
        public async Task<GetDetalleModificarCuentaResponse> GetDetalleModificarCuenta(Guid idOperacion)
        {
            var _confirmingProveedoresService = Mvx.IoCProvider.Resolve<IConfirmingConsultaProveedoresService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cacheService.GetDataNoCacheJaltatix(
                actionExecution: () => _confirmingProveedoresService.GetDetalleModificarCuenta(idOperacion)
             ).ConfigureAwait(false);
        }

        /// <summary>
        /// Differs from GetDetalleModificarCuenta only in the service method it calls and the
        /// response type it returns.
        /// </summary>
        public async Task<GetDetalleModificarCuentaFacturasResponse> GetDetalleModificarCuentaFacturas(Guid idOperacion)
        {
            var _confirmingProveedoresService = Mvx.IoCProvider.Resolve<IConfirmingConsultaProveedoresService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cacheService.GetDataNoCacheJaltatix(
                    actionExecution: () => _confirmingProveedoresService.GetDetalleModificarCuentaFacturas(idOperacion)
            ).ConfigureAwait(false);
        }

        /// <summary>
        /// This is the last detail call; it has the same resolution and no-cache path as the
        /// others.
        /// </summary>
        public async Task<GetDetalleInformarCuentaResponse> GetDetalleInformarCuenta(Guid idOperacion)
        {
            var _confirmingProveedoresService = Mvx.IoCProvider.Resolve<IConfirmingConsultaProveedoresService>();
            var _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            return await _cacheService.GetDataNoCacheJaltatix(
                actionExecution: () => _confirmingProveedoresService.GetDetalleInformarCuenta(idOperacion)
             ).ConfigureAwait(false);
        }

    }
}
