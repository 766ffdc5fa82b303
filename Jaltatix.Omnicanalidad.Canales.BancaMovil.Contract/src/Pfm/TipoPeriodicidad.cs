namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Tipo de periodicidad de una cuota de préstamo
    /// </summary>
    public enum TipoPeriodicidad
    {
        /// <summary>
        /// Pendiente
        /// </summary>
        None,
        /// <summary>
        /// Diario
        /// </summary>
        Day,
        /// <summary>
        /// Semanal
        /// </summary>
        Week,
        /// <summary>
        /// Mensual
        /// </summary>
        Month,
        /// <summary>
        /// Anual
        /// </summary>
        Year,
    }
}
