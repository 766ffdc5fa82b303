namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    /// <summary>
    /// Parcial is zero and the default.
    /// </summary>
    public enum ModalidadAmortizacion
    {
        /// <summary>
        ///  Parcial
        /// </summary>
        Parcial = 0,
        /// <summary>
        /// Total
        /// </summary>
        Total = 1,
    }
}
