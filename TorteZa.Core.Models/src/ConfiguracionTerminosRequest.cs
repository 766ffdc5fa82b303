/*
 * Request asking for the terms of a given TipoTerminos kind.
 */
namespace TorteZa.Core.Models
{
    public class ConfiguracionTerminosRequest
    {
        public TipoTerminos TipoTerminos { get; set; }
    }
}
