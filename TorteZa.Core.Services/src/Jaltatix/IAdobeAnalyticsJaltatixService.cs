/*
 * Refit routes for sending analytics events, fetching a visitor id and linking a nici to that
 * visitor id.
 */
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Adobe;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IAdobeAnalyticsJaltatixService
    {
        /// <summary>
        /// "Anonymous: true" is the marker OnboardingJaltatixHandler removes and turns into its
        /// anonymous flag; only the first two calls here carry it.
        /// </summary>
        [Headers("Anonymous: true")]
        [Post("/api/adobeanalytics/envioevento")]
        Task<EnvioEventoAdobeResponse> EnvioEventoAdobe(EnvioEventoAdobeRequest request);
        
        [Headers("Anonymous: true")]
        [Get("/api/adobeanalytics/idVisitante")]
        Task<GetIdVisitanteAdobeResponse> GetIdVisitanteAdobe();

        [Post("/api/adobeanalytics/asociarNiciToIdVisitante")]
        Task<AsociarNiciToIdVisitanteAdobeResponse> AsociarNiciToIdInvitado([Body] AsociarNiciToIdVisitanteAdobeRequest request);
    }
}
