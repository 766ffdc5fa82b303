/*
 * Passes each step of cancelling a domiciliacion to an IDomiciliacionesCancelarService, for one
 * domiciliacion or for several. The steps are start, finish, leave pending, justificante and
 * detail. Each service call is wrapped in a lambda handed to the resolved ICacheService's
 * GetDataNoCacheJaltatix, and what that awaited call yields is returned unchanged. Both
 * collaborators are resolved from the MvvmCross container inside every method and are not kept in
 * fields, so the manager holds no state between calls. MappingDomiciliaciones turns screen view
 * models into start requests.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.Responses;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix.Domiciliaciones;
using TorteZa.Core.ViewModels;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers.Domiciliaciones
{
	public class DomiciliacionesCancelarManager : IDomiciliacionesCancelarManager
	{
		/// <summary>
		/// Starts the cancellation of one domiciliacion; the request is only captured by the
		/// lambda, so the service sees it when GetDataNoCacheJaltatix invokes that lambda.
		/// </summary>
		public async Task<IniciarOperacionResponse> IniciarOperacionCancelarDomiciliacion(IniciarOperacionCancelarDomiciliacionRequest request)
		{
			// Resolved on each call rather than stored, so whatever the container holds at call
			// time is what gets used.
			IDomiciliacionesCancelarService _domiciliacionCancelarService = Mvx.IoCProvider.Resolve<IDomiciliacionesCancelarService>();
			var test = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
			{
				return _domiciliacionCancelarService.IniciarOperacionCancelarDomiciliacion(request);
			});

			return test;
		}

		/// <summary>
		/// Takes the same FinalizarOperacionRequest type as the multiple-domiciliaciones finish
		/// further down; only the method called decides which kind of operation is finished.
		/// </summary>
		public async Task<FinalizarOperacionCancelarDomiciliacionResponse> FinalizarOperacionCancelarDomiciliacion(FinalizarOperacionRequest request)
		{
			IDomiciliacionesCancelarService _domiciliacionCancelarService = Mvx.IoCProvider.Resolve<IDomiciliacionesCancelarService>();
			var test = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
			{
				return _domiciliacionCancelarService.FinalizarOperacionCancelarDomiciliacion(request);
			});

			return test;
		}

		/// <summary>
		/// Leaves a single cancellation pending instead of finishing it, using its own request
		/// type.
		/// </summary>
		public async Task<DejarPendienteOperacionCancelarDomiciliacionResponse> DejarPendienteOperacionCancelarDomiciliacion(DejarPendienteOperacionCancelarDomiciliacionRequest request)
		{
			IDomiciliacionesCancelarService _domiciliacionCancelarService = Mvx.IoCProvider.Resolve<IDomiciliacionesCancelarService>();
			var test = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
			{
				return _domiciliacionCancelarService.DejarPendienteOperacionCancelarDomiciliacion(request);
			});

			return test;
		}

		/// <summary>
		/// Takes only the operation Guid, not a request object, and forwards it to the service as
		/// is.
		/// </summary>
		public async Task<GetJustificanteOperacionCancelarDomiciliacionResponse> GetJustificanteCancelarDomiciliacion(Guid idOperacion)
		{
			IDomiciliacionesCancelarService _domiciliacionCancelarService = Mvx.IoCProvider.Resolve<IDomiciliacionesCancelarService>();
			var test = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
			{
				return _domiciliacionCancelarService.GetJustificanteCancelarDomiciliacion(idOperacion);
			});

			return test;
		}

		public async Task<GetDetalleOperacionCancelarDomiciliacionResponse> GetDetalleOperacionCancelarDomiciliacion(Guid idOperacion)
		{
			IDomiciliacionesCancelarService _domiciliacionCancelarService = Mvx.IoCProvider.Resolve<IDomiciliacionesCancelarService>();
			var test = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
			{
				return _domiciliacionCancelarService.GetDetalleOperacionCancelarDomiciliacion(idOperacion);
			});

			return test;
		}

		/// <summary>
		/// Returns the same IniciarOperacionResponse type as the single start above, though its
		/// request type is different.
		/// </summary>
		public async Task<IniciarOperacionResponse> IniciarOperacionCancelarMultiplesDomiciliaciones(IniciarOperacionCancelarMultiplesDomiciliacionesRequest request)
		{
			IDomiciliacionesCancelarService _domiciliacionCancelarService = Mvx.IoCProvider.Resolve<IDomiciliacionesCancelarService>();
			var test = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
			{
				return _domiciliacionCancelarService.IniciarOperacionCancelarMultiplesDomiciliaciones(request);
			});

			return test;
		}

		public async Task<FinalizarOperacionCancelarMultiplesDomiciliacionesResponse> FinalizarOperacionCancelarMultiplesDomiciliaciones(FinalizarOperacionRequest request)
		{
			IDomiciliacionesCancelarService _domiciliacionCancelarService = Mvx.IoCProvider.Resolve<IDomiciliacionesCancelarService>();
			var test = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
			{
				return _domiciliacionCancelarService.FinalizarOperacionCancelarMultiplesDomiciliaciones(request);
			});

			return test;
		}

		/// <summary>
		/// Pending counterpart for the multiple-domiciliaciones operation.
		/// </summary>
		public async Task<DejarPendienteOperacionCancelarMultiplesDomiciliacionesResponse> DejarPendienteOperacionCancelarMultiplesDomiciliaciones(DejarPendienteOperacionCancelarMultiplesDomiciliacionesRequest request)
		{
			IDomiciliacionesCancelarService _domiciliacionCancelarService = Mvx.IoCProvider.Resolve<IDomiciliacionesCancelarService>();
			var test = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
			{
				return _domiciliacionCancelarService.DejarPendienteOperacionCancelarMultiplesDomiciliaciones(request);
			});

			return test;
		}

		/// <summary>
		/// Unlike the other detail method, neither this method nor the service method it calls has
		/// Cancelar in its name, yet it returns
		/// GetDetalleOperacionCancelarMultiplesDomiciliacionesResponse.
		/// </summary>
		public async Task<GetDetalleOperacionCancelarMultiplesDomiciliacionesResponse> GetDetalleOperacionMultiplesDomiciliaciones(Guid idOperacion)
		{
			IDomiciliacionesCancelarService _domiciliacionCancelarService = Mvx.IoCProvider.Resolve<IDomiciliacionesCancelarService>();
			var test = await Mvx.IoCProvider.Resolve<ICacheService>().GetDataNoCacheJaltatix(() =>
			{
				return _domiciliacionCancelarService.GetDetalleOperacionMultiplesDomiciliaciones(idOperacion);
			});

			return test;
		}

		/// <summary>
		/// Builds one start request per view model, in input order, without calling any service.
		/// </summary>
		public List<IniciarOperacionCancelarDomiciliacionRequest> MappingDomiciliaciones(List<DomiciliacionInfoViewModel> domiciliaciones, string cuentaOrigen)
		{
			// Stays null when the input is null or empty, so callers get null rather than an empty
			// list in those cases.
			List<IniciarOperacionCancelarDomiciliacionRequest> domiciliacionesRequest = null;
			if (domiciliaciones != null && domiciliaciones.Any())
			{
				domiciliacionesRequest = new List<IniciarOperacionCancelarDomiciliacionRequest>();
				foreach (var domiciliacion in domiciliaciones)
                {
					// Several fields are renamed on the way: Ordenante to Emisora,
					// FechaUltimaOperacion to FechaUltimoRecibo, NumeroAbonado to
					// ReferenciaAbonado and Titular to TitularDomiciliacion. cuentaOrigen is
					// copied into every item, so two view models yield two requests with the same
					// IbanCuentaCargoAnterior.
					var domiciliacionRequest = new IniciarOperacionCancelarDomiciliacionRequest()
					{
						Emisora = domiciliacion.Ordenante,
						FechaUltimoRecibo = domiciliacion.FechaUltimaOperacion,
						IbanCuentaCargoAnterior = cuentaOrigen,
						NumeroServicio = domiciliacion.NumeroServicio,
						ReferenciaAbonado = domiciliacion.NumeroAbonado,
						ReferenciaDomiciliacion = domiciliacion.ReferenciaDomiciliacion,
						ReferenciaMandato = domiciliacion.ReferenciaMandato,
						TipoDomiciliacion = domiciliacion.TipoDomiciliacion,
						TitularDomiciliacion = domiciliacion.Titular
					};
					domiciliacionesRequest.Add(domiciliacionRequest);
				}
			}

			return domiciliacionesRequest;
		}
	}
}
