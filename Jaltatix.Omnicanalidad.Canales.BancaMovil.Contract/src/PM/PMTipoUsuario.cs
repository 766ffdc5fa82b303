namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PM
{
    /// <summary>
    /// NINGUNO is zero, so an uninitialised value means no user type.
    /// </summary>
    public enum PMTipoUsuario
    {
        /// <summary>
        /// Sin tipo de usuario
        /// </summary>
        NINGUNO,
        /// <summary>
        /// Particular
        /// </summary>
        PARTICULAR,
        /// <summary>
        /// Empresa
        /// </summary>
        EMPRESA,
    }
}
