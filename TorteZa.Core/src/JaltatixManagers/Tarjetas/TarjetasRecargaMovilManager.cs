/*
 * Exposes nine asynchronous operations, each of which resolves a cache service and a
 * TarjetasRecargaMovil service from the MvvmCross IoC container at call time. Each operation then
 * hands the cache service a lambda that calls the service method of the same name with its
 * argument unchanged. Eight operations go through GetDataNoCacheJaltatix, and only
 * ObtenerOperadorasTelefonicas goes through GetDataCacheJaltatix with a fixed key and lifetime.
 * The class has no fields, so calls share no state here. Both services must be registered in the
 * container before the first call.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix.Tarjetas;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers.Tarjetas
{
	/// <summary>
	/// Has no constructor dependencies, because every method resolves what it needs from the
	/// container on each call.
	/// </summary>
	public class TarjetasRecargaMovilManager : ITarjetasRecargaMovilManager
	{
		public async Task<BorrarRecargaMovilResponse> BorrarOperacionRecargaMovilTarjeta(BorrarRecargaMovilRequest request)
		{
			// This is a local rather than a field, so each call works with whatever instance the
			// container returns at that moment.
			var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

			var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasRecargaMovilService>();
			// Deleting goes through GetDataNoCacheJaltatix so the call always reaches the
			// service rather than returning a stored response.
			return await cacheService.GetDataNoCacheJaltatix<BorrarRecargaMovilResponse>(() =>
			{
				// The lambda is only built here, and the service call runs when the cache service
				// invokes it. Whatever GetDataNoCacheJaltatix yields is returned as is.
				return _tarjetaOperatoriaService.BorrarOperacionRecargaMovilTarjeta(request);
			});
		}

		/// <summary>
		/// Follows the same pattern as BorrarOperacionRecargaMovilTarjeta and makes no checks of
		/// its own, including on a null request.
		/// </summary>
		public async Task<ContinuarPendienteRecargaMovilTarjetaResponse> ContinuarPendienteRecargaMovilTarjeta(ContinuarPendienteRecargaMovilTarjetaRequest request)
		{
			var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

			var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasRecargaMovilService>();
			return await cacheService.GetDataNoCacheJaltatix<ContinuarPendienteRecargaMovilTarjetaResponse>(() =>
			{
				return _tarjetaOperatoriaService.ContinuarPendienteRecargaMovilTarjeta(request);
			});
		}

		public async Task<DejarPendienteRecargaMovilResponse> DejarPendienteRecargaMovilTarjeta(DejarPendienteRecargaMovilRequest request)
		{
			var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

			var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasRecargaMovilService>();
			return await cacheService.GetDataNoCacheJaltatix<DejarPendienteRecargaMovilResponse>(() =>
			{
				return _tarjetaOperatoriaService.DejarPendienteRecargaMovilTarjeta(request);
			});
		}

		public async Task<FinalizarOperacionRecargaMovilResponse> FinalizarOperacionRecargaMovilTarjeta(FinalizarOperacionRequest request)
		{
			var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

			var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasRecargaMovilService>();
			return await cacheService.GetDataNoCacheJaltatix<FinalizarOperacionRecargaMovilResponse>(() =>
			{
				return _tarjetaOperatoriaService.FinalizarOperacionRecargaMovilTarjeta(request);
			});
		}

		/// <summary>
		/// The Guid is captured by the lambda and forwarded unchanged, and Guid.Empty is not
		/// rejected here.
		/// </summary>
		public async Task<GetDetalleRecargaMovilResponse> GetDetalleRecargaMovilTarjeta(Guid idOperacion)
		{
			var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

			var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasRecargaMovilService>();
			return await cacheService.GetDataNoCacheJaltatix<GetDetalleRecargaMovilResponse>(() =>
			{
				return _tarjetaOperatoriaService.GetDetalleRecargaMovilTarjeta(idOperacion);
			});
		}

		public async Task<IniciarOperacionResponse> IniciarOperacionRecargaMovilTarjeta(IniciarOperacionRecargaMovilTarjetaRequest request)
		{
			var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

			var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasRecargaMovilService>();
			return await cacheService.GetDataNoCacheJaltatix<IniciarOperacionResponse>(() =>
			{
				return _tarjetaOperatoriaService.IniciarOperacionRecargaMovilTarjeta(request);
			});
		}

		public async Task<ObtenerJustificanteOperacionRecargaMovilResponse> ObtenerJustificanteRecargaMovilTarjeta(Guid idOperacion)
		{
			var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

			var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasRecargaMovilService>();
			return await cacheService.GetDataNoCacheJaltatix<ObtenerJustificanteOperacionRecargaMovilResponse>(() =>
			{
				return _tarjetaOperatoriaService.ObtenerJustificanteRecargaMovilTarjeta(idOperacion);
			});
		}

		/// <summary>
		/// This method takes no arguments, so one cache entry can serve every caller. Its response
		/// type is inferred from the lambda rather than given explicitly as in the other methods.
		/// </summary>
		public async Task<ObtenerOperadorasTelefonicasResponse> ObtenerOperadorasTelefonicas()
		{
			var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

			var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasRecargaMovilService>();
			// Only the carrier list is cached, under this file name for Constants.CACHE_LONGER.
			// Renaming the key leaves the old entry behind and forces a fresh fetch; the trailing
			// true is passed through to GetDataCacheJaltatix unchanged.
			return await cacheService.GetDataCacheJaltatix("operadoras_telefonicas_recarga_movil.txt", Constants.CACHE_LONGER, () =>
			{
				return _tarjetaOperatoriaService.ObtenerOperadorasTelefonicas();
			}, true);
		}

		/// <summary>
		/// Follows the uncached pattern. A new operation would repeat the two Resolve calls and
		/// pick either the no-cache helper or the cached helper with a key and lifetime.
		/// </summary>
		public async Task<SimularOperacionRecargaMovilTarjetaResponse> SimularOperacionRecargaMovilTarjeta(SimularOperacionRecargaMovilTarjetaRequest request)
		{
			var cacheService = Mvx.IoCProvider.Resolve<ICacheService>();

			var _tarjetaOperatoriaService = Mvx.IoCProvider.Resolve<ITarjetasRecargaMovilService>();
			return await cacheService.GetDataNoCacheJaltatix<SimularOperacionRecargaMovilTarjetaResponse>(() =>
			{
				return _tarjetaOperatoriaService.SimularOperacionRecargaMovilTarjeta(request);
			});
		}
	}
}
