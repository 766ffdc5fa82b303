namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Cadena responsable de todas las preferencias del usuario sobre los elementos de contratacion
    /// </summary>
    public class ContratacionProductoType
    {
        /// <summary>
        /// Obtiene o establece el orden del elemento.
        /// </summary>
        public int Orden { get; set; }

        /// <summary>
        /// Obtiene o establece el titulo del elemento
        /// </summary>
        public string Titulo { get; set; }

        /// <summary>
        /// Obtiene o establece la descripcionr del elemento
        /// </summary>
        public string Descripcion { get; set; }

        /// <summary>
        /// Obtiene o establece la url de la imagen
        /// </summary>
        public string UrlImagen { get; set; }

        /// <summary>
        /// Obtiene o establece el Id de la imagen
        /// </summary>
        public string IdImagen { get; set; }

        /// <summary>
        /// Obtiene o establece el link de la accion que se mostrara
        /// </summary>
        public string LinkAccion { get; set; }

        /// <summary>
        /// Obtiene o establece el tipo de accion a mostrar
        /// </summary>
        public ContratacionAccion Accion { get; set; }

        /// <summary>
        /// Obtiene o establece los datos de la tarjeta
        /// </summary>
        public DatosTarjetaContratacion DatosTarjeta { get; set; }
    }
}
