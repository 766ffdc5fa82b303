namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Tipo de producto
    /// </summary>
    public enum TipoProductoPfm
    {
        /// <summary>
        /// These have implicit values, so CUENTA is 0 and the default.
        /// </summary>
        CUENTA,
        Cuenta = CUENTA,
        TARJETA,
        Tarjeta = TARJETA,
    }
}
