/*
 * An ordered social contact entry with a title, an icon and a target Uri.
 */
using System;

namespace TorteZa.Core.Models
{
    public class SocialContacto
    {
        public int Orden { get; set; }
        public string Titulo { get; set; }
        public Uri Uri { get; set; }
        public string Icono { get; set; }
    }
}
