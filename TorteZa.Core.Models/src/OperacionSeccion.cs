/*
 * A titled, ordered section of operation links tied to a ContextoOperacion; the main constructor
 * makes Key start equal to the title.
 */
using System.Collections.Generic;

namespace TorteZa.Core.Models
{
    public class OperacionSeccion
    {        
        public OperacionSeccion()
        {
        }

        public OperacionSeccion(int orden, ContextoOperacion contexto, string titulo, List<Enlace> enlaces)
        {
            this.Orden = orden;
            this.Contexto = contexto;
            this.Titulo = titulo;
            this.Enlaces = enlaces;
            // Key is copied from the title only here; setting Titulo later does not update Key.
            this.Key = titulo;
        }

        public int Orden { get; set; }
        public ContextoOperacion Contexto { get; set; }
        public string Key { get; set; }
        private string _titulo;

        /// <summary>
        /// Titulo is a plain wrapper over _titulo, with no extra logic or change notification.
        /// </summary>
        public string Titulo
        {
            get
            {
                return _titulo;
            }
            set
            {
                _titulo = value;
            }
        }


        public List<Enlace> Enlaces { get; set; }
    }
}
