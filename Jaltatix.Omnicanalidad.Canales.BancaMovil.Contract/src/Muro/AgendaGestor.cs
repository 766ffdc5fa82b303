namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System.Collections.Generic;

    /// <summary>
    /// Free slots for one adviser, split into phone and in-person. Each slot is a string.
    /// </summary>
    public class AgendaGestor
    {
        /// <summary>
        /// Lista de huecos.
        /// </summary>
        public IEnumerable<string> HuecosTelefonicos { get; set; }

        /// <summary>
        /// Lista de huecos.
        /// </summary>
        public IEnumerable<string> HuecosPresenciales { get; set; }
    }
}
