/*
 * Empty request with no fields, used to ask for the latest terms version.
 */
namespace TorteZa.Core.Models
{
    public class ConfiguracionUltimaVersionTerminosRequest
    {
        public ConfiguracionUltimaVersionTerminosRequest()
        {
        }
    }
}
