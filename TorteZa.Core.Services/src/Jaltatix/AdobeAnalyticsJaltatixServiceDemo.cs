/*
 * Answers the Adobe analytics service contract with fixed responses built in place. Each method
 * awaits the inherited PreExecute and then returns its result, without reading the request.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Adobe;

namespace TorteZa.Core.Services.Jaltatix
{
	public class AdobeAnalyticsJaltatixServiceDemo : BaseServiceDemo, IAdobeAnalyticsJaltatixService
	{
		public async Task<EnvioEventoAdobeResponse> EnvioEventoAdobe(EnvioEventoAdobeRequest request)
		{
			// The response is built before PreExecute runs, so the event is always reported as not
			// rejected with an empty message unless PreExecute throws.
			var response = new EnvioEventoAdobeResponse()
			{
				Rejected = false,
				RejectedMessage = string.Empty
			};

			await PreExecute();

			return await Task.FromResult(response);
		}
		public async Task<GetIdVisitanteAdobeResponse> GetIdVisitanteAdobe()
		{
			await PreExecute();

			return await Task.FromResult(new GetIdVisitanteAdobeResponse()
			{
				IdVisitante = "DEMO9273498237498327498237492374DEMO",
				TimeToExpireInSeconds = 3600
			});
		}

		/// <summary>
		/// Returns the same visitor id as GetIdVisitanteAdobe, but here the 3600-second lifetime
		/// goes in TimeToLiveInSeconds instead of TimeToExpireInSeconds.
		/// </summary>
		public async Task<AsociarNiciToIdVisitanteAdobeResponse> AsociarNiciToIdInvitado(AsociarNiciToIdVisitanteAdobeRequest request)
		{
			await PreExecute();

			return await Task.FromResult(new AsociarNiciToIdVisitanteAdobeResponse()
			{
				IdVisitante = "DEMO9273498237498327498237492374DEMO",
				TimeToLiveInSeconds = 3600
			});
		}
	}
}
