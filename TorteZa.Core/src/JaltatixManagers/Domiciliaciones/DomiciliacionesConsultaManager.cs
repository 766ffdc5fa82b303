/*
 * Queries domiciliaciones for a GetDomiciliacionesRequest by handing the
 * IDomiciliacionesConsultaService call, as a lambda, to the resolved ICacheService's
 * GetDataNoCacheJaltatix and returning its awaited result unchanged; both collaborators are
 * resolved anew on each call.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix.Domiciliaciones;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers.Domiciliaciones
{
	public class DomiciliacionesConsultaManager : IDomiciliacionesConsultaManager
	{
		public async Task<GetDomiciliacionesResponse> GetDomiciliaciones(GetDomiciliacionesRequest request)
		{
			IDomiciliacionesConsultaService _domiciliacionesService = Mvx.IoCProvider.Resolve<IDomiciliacionesConsultaService>();
			var test = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
			{
				return _domiciliacionesService.GetDomiciliaciones(request);
			});

			return test;
		}
	}
}
