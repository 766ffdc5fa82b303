/*
 * Declares a Refit client that posts audit events, one general and one for onboarding, under its
 * own version and operation-group headers.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    [Headers("x-api-version: 1.0", "x-api-operation-group: auditoria")]
    public interface IAuditoriaEventoService
    {
        [Post("/api/Auditoria/crearEvento")]
        Task<CrearEventoAuditoriaResponse> CrearEventoAuditoria([Body] CrearEventoAuditoriaRequest request);
    
        /// <summary>
        /// Adds an Anonymous header to the interface headers, for this call only.
        /// </summary>
        [Post("/api/Auditoria/crearEventoOnboarding")]
        [Headers("Anonymous: true")]
        Task<CrearEventoAuditoriaOnboardingResponse> CrearEventoAuditoriaOnboarding([Body] CrearEventoAuditoriaOnboardingRequest request);

    }
}
