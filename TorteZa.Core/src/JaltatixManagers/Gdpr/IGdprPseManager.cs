/*
 * Declares the start, finalize and retry calls for a strong-authentication GDPR update of a PSE
 * user. Each call has its own request and response pair.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers.Gdpr
{
    public interface IGdprPseManager
    {
        Task<IniciarScaActualizarGdprUsuarioPseResponse> IniciarActualizacionGdprPse(IniciarScaActualizarGdprUsuarioPseRequest request);
        Task<FinalizarScaActualizarGdprUsuarioPseResponse> FinalizarActualizacionGdprPse(FinalizarScaActualizarGdprUsuarioPseRequest request);
        /// <summary>
        /// Retrying takes its own request type rather than reusing the start request.
        /// </summary>
        Task<ReintentarScaActualizarGdprUsuarioPseResponse> ReintentarActualizacionGdprPse(ReintentarScaActualizarGdprUsuarioPseRequest request);
    }
}
