/*
 * Wraps six financing-detail queries of the confirming service, each keyed by an operation id.
 * Every method resolves the service and the cache service from the IoC container on each call and
 * sends the request through the cache service's no-cache path, so results are requested fresh each
 * time. The methods share no state and can be called in any order.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Confirming;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public class ConfirmingOrdenantesManager : IConfirmingOrdenantesManager
    {
        /// <summary>
        /// Returns the amortization detail for one financing operation; the Guid is passed to the
        /// service unchanged.
        /// </summary>
        public async Task<GetDetalleAmortizacionFinanciacionResponse> DetalleAmortizacionFinanciacion(Guid idOperacion)
        {
            var _confirmingService = Mvx.IoCProvider.Resolve<IConfirmingConsultaParaFinancierasService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _confirmingService.DetalleAmortizacionFinanciacion(idOperacion));
        }

        /// <summary>
        /// Same pattern as the other detail queries, here for cancelling an invoice repurchase.
        /// </summary>
        public async Task<GetDetalleAnulacionRecompraFacturasResponse> DetalleAnulacionRecompraFacturas(Guid idOperacion)
        {
            var _confirmingService = Mvx.IoCProvider.Resolve<IConfirmingConsultaParaFinancierasService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _confirmingService.DetalleAnulacionRecompraFacturas(idOperacion));
        }

        public async Task<GetDetalleCancelarFinanciacionResponse> DetalleCancelarFinanciacion(Guid idOperacion)
        {
            var _confirmingService = Mvx.IoCProvider.Resolve<IConfirmingConsultaParaFinancierasService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _confirmingService.DetalleCancelarFinanciacion(idOperacion));
        }

        /// <summary>
        /// Returns the general detail of a financing operation, fetched without caching like the
        /// other queries.
        /// </summary>
        public async Task<GetDetalleFinanciacionResponse> DetalleFinanciacion(Guid idOperacion)
        {
            var _confirmingService = Mvx.IoCProvider.Resolve<IConfirmingConsultaParaFinancierasService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _confirmingService.DetalleFinanciacion(idOperacion));
        }

        public async Task<GetDetalleModificacionFinanciacionResponse> DetalleModificacionFinanciacion(Guid idOperacion)
        {
            var _confirmingService = Mvx.IoCProvider.Resolve<IConfirmingConsultaParaFinancierasService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _confirmingService.DetalleModificacionFinanciacion(idOperacion));
        }

        /// <summary>
        /// Invoice repurchase detail for one operation, requested afresh on every call.
        /// </summary>
        public async Task<GetDetalleRecompraFacturasResponse> DetalleRecompraFacturas(Guid idOperacion)
        {
            var _confirmingService = Mvx.IoCProvider.Resolve<IConfirmingConsultaParaFinancierasService>();
            return await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() => _confirmingService.DetalleRecompraFacturas(idOperacion));
        }
    }
}
