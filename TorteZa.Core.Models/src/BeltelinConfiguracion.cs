/*
 * Holds a name and telephone number as a plain configuration pair.
 */
namespace TorteZa.Core.Models
{
    public class BeltelinConfiguracion
    {
        public string Nombre { get; set; }
        public string Telefono { get; set; }
    }
}
