/*
 * Declares a Refit HTTP client for extraordinary contributions to employment plans: POST calls to
 * simulate, start and finish a contribution, plus a GET for the justificante of an operation
 * identified by a Guid. Refit builds the implementation at runtime, and each method maps to one
 * request and returns the deserialized response.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Aportaciones;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IPlanesEmpleoAportacionService
    {

        [Post("/api/planes-empleo/aportacion/simular")]
        Task<SimularAportacionExtraordinariaPlanEmpleoResponse> SimulacionAportacionPlanEmpleo([Body] SimularAportacionExtraordinariaPlanEmpleoRequest request);

        [Post("/api/planes-empleo/aportacion/iniciar")]
        Task<IniciarAportacionExtraordinariaPlanEmpleoResponse> IniciarAportacionPlanEmpleo([Body] IniciarAportacionExtraordinariaPlanEmpleoRequest request);

        /// <summary>
        /// Uses the shared FinalizarOperacionRequest rather than a plan-specific type, so only the
        /// route says which operation is being finished.
        /// </summary>
        [Post("/api/planes-empleo/aportacion/finalizar")]
        Task<FinalizarAportacionExtraordinariaPlanEmpleoResponse> FinalizarAportacionPlanEmpleo([Body] FinalizarOperacionRequest request);

        [Get("/api/planes-empleo/aportacion/{idOperacion}/justificante")]
        Task<GetJustificanteAportacionExtraordinariaPlanEmpleoResponse> ObtenerJustificanteAportacionPlanEmpleo([AliasAs("idOperacion")] System.Guid idOperacion);
    }
}
