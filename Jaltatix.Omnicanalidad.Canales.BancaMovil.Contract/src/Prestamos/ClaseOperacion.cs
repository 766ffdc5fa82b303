namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    /// <summary>
    /// Tipo de operación en relación a su clase
    /// </summary>
    public enum ClaseOperacion
    {
        /// <summary>
        /// Préstamos
        /// </summary>
        PR,
        /// <summary>
        /// Créditos
        /// </summary>
        CR,
        Cancelacion
    }
}
