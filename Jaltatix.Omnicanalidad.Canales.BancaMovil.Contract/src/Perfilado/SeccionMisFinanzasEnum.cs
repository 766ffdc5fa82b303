namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Enumerado de secciones de mis finanzas.
    /// </summary>
    public enum SeccionMisFinanzasEnum
    {
        /// <summary>
        /// Sección "Mis productos" en mis finanzas.
        /// </summary>
        MisProductos = 0,
        /// <summary>
        /// Sección "Mis finanzas" en mis finanzas.
        /// </summary>
        MisFinanzas = 1,
        /// <summary>
        /// Sección "Consejos" en mis finanzas.
        /// </summary>
        Consejos = 2,
        /// <summary>
        /// Sección "Metas" en mis finanzas.
        /// </summary>
        Metas = 3,
        /// <summary>
        /// Sección "Mi día" en mis finanzas.
        /// </summary>
        MiDia = 4,
    }
}
