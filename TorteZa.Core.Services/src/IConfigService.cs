/*
 * Fetches terms-and-conditions configuration: the full terms and, separately, the latest terms
 * version, each from its own request object.
 */
using System.Threading.Tasks;
using TorteZa.Core.Models;

namespace TorteZa.Core.Services
{
    public interface IConfigService
    {
        Task<ConfiguracionTerminosResponse> GetTerminos(ConfiguracionTerminosRequest request);

        Task<ConfiguracionUltimaVersionTerminosResponse> GetUltimaVersionTerminos(ConfiguracionUltimaVersionTerminosRequest request);
    }
}
