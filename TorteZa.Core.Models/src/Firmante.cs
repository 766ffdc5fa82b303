/*
 * One signer by DNI and name; Firmacompletada is nullable and stays null when not set.
 */
namespace TorteZa.Core.Models
{
    public class Firmante
    {
        public string Dni { get; set; }

        public string Nombre { get; set; }

        public bool? Firmacompletada { get; set; }
    }
}
