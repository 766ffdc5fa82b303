/*
 * Response carrying the Terminos returned for a terms configuration request.
 */
namespace TorteZa.Core.Models
{
    public class ConfiguracionTerminosResponse
    {
        public ConfiguracionTerminosResponse()
        {

        }

        public Terminos Terminos { get; set; }
    }
}
