namespace TorteZa.Core.Models
{
    /// <summary>
    /// A contact entry made of a name, a phone number and an alias.
    /// </summary>
    public class Contacto
    {
        /// <summary>
        /// El nombre del contacto
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// El teléfono del contacto
        /// </summary>
        public string Telefono { get; set; }

        /// <summary>
        /// El alias del contacto
        /// </summary>
        public string Alias { get; set; }
    }
}
