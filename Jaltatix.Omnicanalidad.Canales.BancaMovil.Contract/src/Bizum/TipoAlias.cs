namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// TipoAlias.
    /// </summary>
    public enum TipoAlias
    {
        /// <summary>
        /// movil: Teléfono móvil español
        /// </summary>
        MOVL,
        Movil = MOVL,

        /// <summary>
        /// MAIL: Direccion de correo electrónico
        /// </summary>
        MAIL
    }
}
