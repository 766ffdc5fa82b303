/*
 * Fetches the detail of a configurar-autorizacion operation from its idOperacion. It resolves
 * IDomiciliacionesConfigurarAutorizacionService and ICacheService from the MvvmCross container on
 * each call. It passes the service call as a lambda to GetDataNoCacheJaltatix and returns that
 * awaited result unchanged.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.ConfigurarAutorizacion;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix.Domiciliaciones;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers.Domiciliaciones
{
	public class DomiciliacionesConfigurarAutorizacionManager : IDomiciliacionesConfigurarAutorizacionManager
	{
		public async Task<GetDetalleOperacionConfigurarAutorizacionDomiciliacionResponse> GetDetalleOperacionConfigurarAutorizacion(Guid idOperacion)
		{
			IDomiciliacionesConfigurarAutorizacionService _domiciliacionConfigurarAutorizacionService = Mvx.IoCProvider.Resolve<IDomiciliacionesConfigurarAutorizacionService>();
			var test = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
			{
				return _domiciliacionConfigurarAutorizacionService.GetDetalleOperacionConfigurarAutorizacion(idOperacion);
			});

			return test;
		}
	}
}
