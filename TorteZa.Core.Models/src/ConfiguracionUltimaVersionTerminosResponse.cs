/*
 * Response wrapping an UltimaVersionTerminos object that holds the latest finance terms version
 * string.
 */
namespace TorteZa.Core.Models
{
    public class ConfiguracionUltimaVersionTerminosResponse
    {
        public UltimaVersionTerminos UltimaVersionTerminos { get; set; }
        public ConfiguracionUltimaVersionTerminosResponse()
        {

        }
    }
}
