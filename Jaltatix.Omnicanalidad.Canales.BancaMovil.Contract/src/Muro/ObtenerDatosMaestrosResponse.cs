/*
 * Returns reference lists as string key-value pairs for topics, subtopics and appointment types,
 * plus a plain list of file extensions.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System.Collections.Generic;

    public class ObtenerDatosMaestrosResponse
    {
        public IEnumerable<KeyValuePair<string, string>> Temas { get; set; }
        public IEnumerable<KeyValuePair<string, string>> SubTemas { get; set; }
        public IEnumerable<KeyValuePair<string, string>> TipoCitas { get; set; }
        public IEnumerable<string> Extensiones { get; set; }
    }
}
