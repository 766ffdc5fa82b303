/*
 * Holds the name, address and version of an API endpoint, all set together by the constructor and
 * changeable afterwards.
 */
using System;

namespace TorteZa.Core.Models
{
    public class API
    {
        public API(string nombre, Uri uri, string version)
        {
            Nombre = nombre;
            Uri = uri;
            Version = version;
        }

        public string Nombre { get; set; }
        public Uri Uri { get; set; }
        public string Version { get; set; }
    }
}
