/*
 * Records whether an in-app campaign, identified by name, has been seen.
 */
namespace TorteZa.Core.Models
{
    public class RegistroInApp
    {
        public string Campaign { get; set; }

        public bool Visto { get; set; }
    }
}
