namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Enumerado de secciones en menú superior.
    /// </summary>
    public enum SeccionMenuSuperiorEnum
    {
        /// <summary>
        /// Sección "Menú" en menú.
        /// </summary>
        Menu = 0,
        /// <summary>
        /// Sección "Mi perfil" en menú.
        /// </summary>
        MiPerfil = 1,
    }
}
