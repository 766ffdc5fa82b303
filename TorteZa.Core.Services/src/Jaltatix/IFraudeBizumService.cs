using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IFraudeBizumService
    {
        /// <summary>
        /// Informa a backend del rechazo del cliente por bizfraude
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [Post("/api/bizum/altaCambioDisp/rechazo")]
        Task RechazoFraudeAltaCambioDisp([Body] RechazoFraudeAltaCambioDispRequest request);

        /// <summary>
        /// Both methods return a bare Task, so Refit discards any response body and only a
        /// non-success status surfaces, as an ApiException.
        /// </summary>
        [Post("/api/bizum/InformarEjecucion")]
        Task InformarEjecucionCorrecta([Body] InformarFraudeEjecucionCorrectaRequest request);
    }
}
