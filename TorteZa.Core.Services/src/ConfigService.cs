/*
 * Fetches the terms and conditions and their latest version from the web API. Each method builds a
 * relative URL and passes it, with the request, to the inherited HttpCall as a GET together with
 * the string "1".
 */
using System.Threading.Tasks;
using TorteZa.Core.Models;

namespace TorteZa.Core.Services
{
    public class ConfigService : WebApiBaseService, IConfigService
    {
        public Task<ConfiguracionTerminosResponse> GetTerminos(ConfiguracionTerminosRequest request)
        {
            string url = "api/homepublica/terminos";

            // Parametros
            url = url + "?request.TipoTerminos=" + request.TipoTerminos;

            return HttpCall<ConfiguracionTerminosResponse, ConfiguracionTerminosRequest>(url, HttpMethodEnum.GET, request, "1");
        }

        public Task<ConfiguracionUltimaVersionTerminosResponse> GetUltimaVersionTerminos(ConfiguracionUltimaVersionTerminosRequest request)
        {
            string url = "api/homepublica/ultimaversionterminos";

            // No query parameters are added for this endpoint, but the request object is still
            // passed to HttpCall.
            return HttpCall<ConfiguracionUltimaVersionTerminosResponse, ConfiguracionUltimaVersionTerminosRequest>(url, HttpMethodEnum.GET, request, "1");
        }
    }
}
