using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion {

    /// <summary>
    /// Response del carrusel de contratación.
    /// </summary>
    public class ObtenerCarruselContratacionResponse : BaseApiResponse
    {
        /// <summary>
        /// Listado de secciones y productos del carrusel.
        /// </summary>
        public IEnumerable<SeccionCarrusel> Secciones { get; set; }
    }

    /// <summary>
    /// Sección de un carrusel de contratación.
    /// </summary>
    public class SeccionCarrusel
    {
        /// <summary>
        /// Id de la sección.
        /// </summary>
        public int Id { get; set; }
        
        /// <summary>
        /// Nombre de la sección.
        /// </summary>
        public string Nombre { get; set; }
        
        /// <summary>
        /// Principalmente banners de acceso online.
        /// </summary>
        public IEnumerable<ProductoCarrusel> Productos { get; set; }
    }

    /// <summary>
    /// Producto que contiene la sección.
    /// </summary>
    public class ProductoCarrusel
    {
        /// <summary>
        /// Nombre del banner
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Ruta de la imagen en formato base 64.
        /// </summary>
        public string Imagen { get; set; }

        /// <summary>
        /// Decides how RutaAccion is read.
        /// </summary>
        public TipoAccion TipoAccion { get; set; }

        /// <summary>
        /// Ruta a las que nos llevará la acción
        /// </summary>
        public string RutaAccion { get; set; }
        /// <summary>
        /// Indica si este banner será visible a partir de una versión cocreta.
        /// </summary>
        public string MinVersion { get; set; }

        /// <summary>
        /// Indica si este banner será visible hasta una versión concreta.
        /// </summary>
        public string MaxVersion { get; set; }
    }
}
