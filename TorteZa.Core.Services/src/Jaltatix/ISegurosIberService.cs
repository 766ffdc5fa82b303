using System.Threading.Tasks;
using Refit;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros;

namespace TorteZa.Core.Services.Jaltatix
{
    /// <summary>
    /// Interfaz de acceso a los servicios de Seguros
    /// </summary>
    public interface ISegurosIberService
    {
        /// <summary>
        /// Login api gestión de seguros.
        /// </summary>
        [Get("/api/Seguros/token")]
        Task<GetTokenResponse> GetToken();
    }
}
