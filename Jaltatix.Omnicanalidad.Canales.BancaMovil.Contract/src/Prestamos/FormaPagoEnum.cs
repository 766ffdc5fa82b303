namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    /// <summary>
    /// The numbers do not follow period length (Semanal is 1, Mensual 3), so do not compare them as
    /// an order.
    /// </summary>
    public enum FormaPagoEnum
    {
        /// <summary>
        /// Anual
        /// </summary>
        Anual = 0,
        /// <summary>
        /// Semanal
        /// </summary>
        Semanal=1,
        /// <summary>
        /// Trimestral
        /// </summary>
        Trimestral = 2,
        /// <summary>
        /// Mensual
        /// </summary>
        Mensual = 3,
        /// <summary>
        /// Única
        /// </summary>
        Unica = 4,
        TOTAL = Unica
    }
}
