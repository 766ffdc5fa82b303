/*
 * Groups tutorials for a named view with a title and description; the list given to the
 * constructor is kept by reference and exposed as IEnumerable.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class TutorialSeccion
    {
        public TutorialSeccion()
        {
        }

        public TutorialSeccion(string vista, string titulo, string descripcion, List<Tutorial> tutoriales)
        {
            this.Vista = vista;
            this.Titulo = titulo;
            this.Descripcion = descripcion;
            this.Tutoriales = tutoriales;
        }

        public string Vista { get; set; }
        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        public IEnumerable<Tutorial> Tutoriales { get; set; }
    }
}
