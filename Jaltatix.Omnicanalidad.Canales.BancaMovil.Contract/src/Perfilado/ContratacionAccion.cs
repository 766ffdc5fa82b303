namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// tipo de contratación.
    /// </summary>
    public enum ContratacionAccion
    {
        /// <summary>
        /// Redirección a una sección interna de la APP.
        /// </summary>
        InApp,
        /// <summary>
        /// Redirección a una WEb enbebida dentro de la APP.
        /// </summary>
        WebEmbebida,
        /// <summary>
        /// Redirección a una Web Externa desde el navegador predeterminado por el teléfono. (Cuenta personal).
        /// </summary>
        WebExterna,
        /// <summary>
        /// Redirección a una sección de contratación de tarjetas. (Cuenta familia).
        /// </summary>
        ContratacionTarjeta,
    }
}
