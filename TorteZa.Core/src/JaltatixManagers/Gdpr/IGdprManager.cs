/*
 * Declares the GDPR consent calls: fetch the form state, start and finalize an operation, check
 * consent generally or per user type, reject consents, and query a receipt. Finalizing uses the
 * shared FinalizarOperacionRequest, while starting, rejecting and receipt queries take
 * GDPR-specific requests.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Gdpr
{
    public interface IGdprManager
    {
        Task<GdprObtenerEstadoResponse> ObtenerFormulario();
        Task<GdprIniciarResponse> IniciarGDPR(GdprIniciarRequest request);
        Task<GdprFinalizarResponse> FinalizarGDPR(FinalizarOperacionRequest request);
        Task<GdprCorroborarConsentimientoResponse> CorroborarConsentimientoGDPR();
        /// <summary>
        /// Returns the same response type as CorroborarConsentimientoGDPR, so both checks' results
        /// can be handled alike.
        /// </summary>
        Task<GdprCorroborarConsentimientoResponse> CorroborarConsentimientoPorTipoUsuarioGDPR(GdprCorroborarConsentimientoPorTipoUsuarioRequest request); 
        Task<GdprRechazoConsentimientosResponse> RechazoConsentimientoGDPR(GdprRechazoConsentimientosRequest request);
        Task<GdprConsultaJustificanteResponse> JustificanteGDPR(GdprConsultaJustificanteRequest request);
    }
}
