namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Enum que especifica el tipo de accion que se lanzará
    /// </summary>
    public enum TipoAccionApp
    {
        /// <summary>
        /// Apertura de una web embebida dentro de la aplicación
        /// </summary>
        WebEmbebida,
        /// <summary>
        /// Redireccionamiento a navegador web, en una notificación PUSH es obligatoria requerir que la URL empiece por el protocolo HTTPS:// Sino no queda registrada la interacción de usuario.
        /// </summary>
        WebExterna,
        /// <summary>
        /// Redirección a una sección de la aplicación
        /// </summary>
        Aplicacion,
        /// <summary>
        /// Redirección a aplicación externa.
        /// </summary>
        AplicacionExterna,
        /// <summary>
        /// Establecimiento de llamada telefónica al teléfono especificado.
        /// </summary>
        Llamada,
    }
}
