namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    using System.Collections.Generic;

    /// <summary>
    /// Cadena responsable de todas las preferencias del usuario sobre las secciones del home
    /// </summary>
    public class PersonalizacionHome
    {
        /// <summary>
        /// Home sections; each item carries its own order and hidden flag.
        /// </summary>
        public List<SeccionHome> Secciones { get; set; }
    }
}
