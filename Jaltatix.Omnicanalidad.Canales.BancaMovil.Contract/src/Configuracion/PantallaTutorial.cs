using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion
{
    /// <summary>
    /// Container de datos de tutoriales.
    /// </summary>
    public class PantallaTutorial
    {
        /// <summary>
        /// Vista de la app que contiene los tutoriales.
        /// </summary>
        public string Vista { get; set; }

        /// <summary>
        /// Título de la lista de tutoriales.
        /// </summary>
        public string Titulo { get; set; }

        /// <summary>
        /// Descripción de la lista de tutoriales.
        /// </summary>
        public string Descripcion { get; set; }

        /// <summary>
        /// Tutoriales existentes en la vista seleccionada.
        /// </summary>
        public IEnumerable<Tutorial> Tutoriales { get; set; }
    }

    /// <summary>
    /// Contenido de un tutorial.
    /// </summary>
    public class Tutorial
    {
        /// <summary>
        /// Orden del tutorial dentro de la vista.
        /// </summary>
        public int Orden { get; set; }

        /// <summary>
        /// Titulo del tutorial que se muestra al ser pulsado.
        /// </summary>
        public string Titulo { get; set; }

        /// <summary>
        /// Descripción que se muestra al ser pulsado el tutorial.
        /// </summary>
        public string Descripcion { get; set; }

        /// <summary>
        /// Contenido y datos del banner a mostrar.
        /// </summary>
        public IEnumerable<BannerTutorial> Banners { get; set; }
    }

    /// <summary>
    /// Contenido del tutorial.
    /// </summary>
    public class BannerTutorial
    {
        /// <summary>
        /// Dispositivo que recibe el contenido.
        /// </summary>
        public TipoDispositivoEnum Dispositivo { get; set; }

        /// <summary>
        /// Ancho del contenido.
        /// </summary>
        public decimal Ancho { get; set; }

        /// <summary>
        /// Alto del contenido.
        /// </summary>
        public decimal Alto { get; set; }

        /// <summary>
        /// Contenido a mostrar.
        /// </summary>
        public string Ruta { get; set; }
    }
}
