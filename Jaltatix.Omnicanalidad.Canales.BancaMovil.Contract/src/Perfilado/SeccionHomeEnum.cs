namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Enumerado de secciones en home.
    /// </summary>
    public enum SeccionHomeEnum
    {
        /// <summary>
        /// Sección "Cuentas" en el home.
        /// </summary>
        Cuentas = 0,
        /// <summary>
        /// Sección "Tarjetas" en el home.
        /// </summary>
        Tarjetas = 1,
        /// <summary>
        /// Sección "Mi día" en el home.
        /// </summary>
        MiDia = 2,
        /// <summary>
        /// Sección "Para ti" en el home.
        /// </summary>
        ParaTi = 3,
        /// <summary>
        /// Sección "Mis finanzas" en el home.
        /// </summary>
        MisFinanzas = 4,
        /// <summary>
        /// Sección "Blog" en el home.
        /// </summary>
        Blog = 5,
        /// <summary>
        /// Sección "Contratar" en el home.
        /// </summary>
        Contratar = 6,
    }
}
