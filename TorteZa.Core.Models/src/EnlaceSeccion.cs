/*
 * Groups an ordered list of Enlace links under a titled, ordered section; the constructor stores
 * the given list by reference without copying it.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class EnlaceSeccion
    {
        public EnlaceSeccion()
        {
        }

        public EnlaceSeccion(int orden, string titulo, List<Enlace> enlaces)
        {
            this.Orden = orden;
            this.Titulo = titulo;
            this.Enlaces = enlaces;
        }

        public int Orden { get; set; }
        public string Titulo { get; set; }
        public List<Enlace> Enlaces { get; set; }
    }
}
