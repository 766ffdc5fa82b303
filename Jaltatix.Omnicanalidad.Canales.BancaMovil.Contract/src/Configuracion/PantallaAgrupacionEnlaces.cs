using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion
{
    /// <summary>
    /// Todos los elementos de navegación de una pantalla
    /// </summary>
    public class PantallaAgrupacionEnlaces
    {
        /// <summary>
        /// Pantalla a la que representan los datos actualmente.
        /// </summary>
        public TipoPantallaAgrupacionEnlaces Pantalla { get; set; }

        /// <summary>
        /// Subloques de todas las pantallas.
        /// </summary>
        public IEnumerable<AgrupacionEnlaces> AgrupacionesEnlaces { get; set; }
    }

    /// <summary>
    /// Bloque de pantalla
    /// </summary>
    public class AgrupacionEnlaces
    {
        /// <summary>
        /// Orden (empieza en 0) en el que se ordena la sección en la pantalla.
        /// </summary>
        public int Orden { get; set; }

        /// <summary>
        /// Título de la sección.
        /// </summary>
        public string Titulo { get; set; }

        /// <summary>
        /// Enlaces que contiene la sección.
        /// </summary>
        public IEnumerable<Enlace> Enlaces { get; set; }
    }

    /// <summary>
    /// Representa un banner de cualquier pantalla de la MA.
    /// </summary>
    public class Enlace
    {
        /// <summary>
        /// Orden (empieza en 0) en el que se ordena el banner dentro del bloque.
        /// </summary>
        public int Orden { get; set; }

        /// <summary>
        /// Título del banner.
        /// </summary>
        public string Titulo { get; set; }

        /// <summary>
        /// Descripción del banner
        /// </summary>
        public string Descripcion { get; set; }

        /// <summary>
        /// Icono a mostrar.
        /// </summary>
        public string Icono { get; set; }

        /// <summary>
        /// Acción que realizará el banner al ser pulsado.
        /// </summary>
        public AccionEnlace Accion { get; set; }
    }

    /// <summary>
    /// Contiene la información de una acción a ejecutar.
    /// </summary>
    public class AccionEnlace
    {
        /// <summary>
        /// Decides how Valor is read. In the defaults, an app action uses an internal route, web
        /// actions use a URL, and a call action uses a phone number.
        /// </summary>
        public TipoAccionEnum Tipo { get; set; }

        /// <summary>
        /// Texto que se mostrará en el enlace.
        /// </summary>
        public string Texto { get; set; }

        /// <summary>
        /// Valor del enlace (url, pantalla, etc)
        /// </summary>
        public string Valor { get; set; }
    }
}
