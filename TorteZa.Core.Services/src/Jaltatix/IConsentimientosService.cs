/*
 * Refit client contract for consents: a parameterless GET lists the available ones, and POSTs with
 * a request body download, start and finish them. A GET then fetches a receipt for an operation
 * Guid. The interface declares these calls but does not enforce any order between them.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IConsentimientosService
    {
        [Get("/api/consentimientos/listado")]
        Task<GetConsentimientosDisponiblesResponse> GetConsentimientosDisponibles();

        [Post("/api/consentimientos/descarga")]
        Task<DescargaConsentimientoResponse> DescargaConsentimiento([Body] DescargaConsentimientoRequest request);

        [Post("/api/consentimientos/inicio")]
        Task<InicioConsentimientoResponse> InicioConsentimiento([Body] InicioConsentimientoRequest request);

        /// <summary>
        /// Finishing takes the generic FinalizarOperacionRequest from the shared Contract namespace
        /// rather than a consent-specific type, which is why that namespace is imported.
        /// </summary>
        [Post("/api/consentimientos/finalizar")]
        Task<FinalizacionConsentimientosResponse> FinalizacionConsentimientos([Body] FinalizarOperacionRequest request);

        [Get("/api/consentimientos/{idOperacion}/justificante")]
        Task<JustificanteConsentimientosResponse> JustificanteOperacionConsentimientos(Guid idOperacion);
    }
}
