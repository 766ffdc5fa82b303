/*
 * A titled, ordered section whose phone entries are Enlace links.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class TelefonoSeccion
    {
        public string Titulo { get; set; }
        public int Orden { get; set; }
        public List<Enlace> Elementos { get; set; }
    }
}
