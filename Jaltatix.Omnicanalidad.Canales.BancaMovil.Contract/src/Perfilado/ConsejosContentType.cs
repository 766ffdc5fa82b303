namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// One tip card. TipoAccion selects how LinkAccion is handled, and TextoLink is the text of the
    /// button.
    /// </summary>
    public class ConsejosContentType
    {
        /// <summary>
        /// Obtiene o establece las preferencias del orden.
        /// </summary>
        public int Orden { get; set; }

        /// <summary>
        /// Obtiene o establece el contenido del titulo principal del consejo del usuario.
        /// </summary>
        public string Titulo { get; set; }

        /// <summary>
        /// Obtiene o establece el contenido del subtitulo del consejo del usuario.
        /// </summary>
        public string SubTitulo { get; set; }

        /// <summary>
        /// Obtiene o establece el contenido foto de los consejos de del usuario.
        /// </summary>
        public string UrlImagen { get; set; }

        /// <summary>
        /// Obtiene o establece el id de la imagen del consejo del usuario.
        /// </summary>
        public string IdImagen { get; set; }

        /// <summary>
        /// Obtiene o establece el texto del botón de la pag principal.
        /// </summary>
        public string TextoLink { get; set; }

        /// <summary>
        /// Obtiene o establece el tipo de accionApp de la pag principal.
        /// </summary>
        public string LinkAccion { get; set; }

        /// <summary>
        /// Kind of action that LinkAccion triggers within the app.
        /// </summary>
        public TipoAccionApp TipoAccion { get; set; }
    }
}
