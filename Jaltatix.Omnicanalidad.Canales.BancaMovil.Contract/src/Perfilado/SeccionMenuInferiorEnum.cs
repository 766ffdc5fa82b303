namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Enumerado de secciones en menú.
    /// </summary>
    public enum SeccionMenuInferiorEnum
    {
        /// <summary>
        /// Sección "Inicio" en menú.
        /// </summary>
        Inicio = 0,
        /// <summary>
        /// Sección "Productos" en menú.
        /// </summary>
        Productos = 1,
        /// <summary>
        /// Sección "Contratar" en menú.
        /// </summary>
        Contratar = 2,
        /// <summary>
        /// Sección "Menú" en menú.
        /// </summary>
        Menu = 3,
        /// <summary>
        /// Sección "Mis finanzas" en menú.
        /// </summary>
        MisFinanzas = 4,
        /// <summary>
        /// Sección "Mi perfil" en menú.
        /// </summary>
        MiPerfil = 5,
    }
}
