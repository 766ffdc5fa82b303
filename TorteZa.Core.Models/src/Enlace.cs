/*
 * Models a navigable link with order, title, description, icon and the Accion it triggers; one
 * constructor also sets a TipoOperativa from the client operation rules contract.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;

namespace TorteZa.Core.Models
{
    public class Enlace
    {
        public Enlace()
        {
        }

        public Enlace(int orden, string titulo, string descripcion, string icono, Accion accion)
        {
            this.Orden = orden;
            this.Titulo = titulo;
            this.Descripcion = descripcion;
            this.Icono = icono;
            this.Accion = accion;
        }

        /// <summary>
        /// Same as the five-argument constructor plus TipoOperativa; the other two constructors
        /// leave it at its enum default.
        /// </summary>
        public Enlace(int orden, string titulo, string descripcion, string icono, Accion accion, TipoOperativa tipoOperativa)
        {
            this.Orden = orden;
            this.Titulo = titulo;
            this.Descripcion = descripcion;
            this.Icono = icono;
            this.Accion = accion;
            this.TipoOperativa = tipoOperativa;
        }

        public int Orden { get; set; }
        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        public string Icono { get; set; }
        public Accion Accion { get; set; }
        /// <summary>
        /// No constructor sets CustomContentImage, so it must be assigned directly.
        /// </summary>
        public string CustomContentImage { get; set; }
        /// <summary>
        /// TipoOperativa is a public field rather than a property.
        /// </summary>
        public TipoOperativa TipoOperativa;
    }
}
