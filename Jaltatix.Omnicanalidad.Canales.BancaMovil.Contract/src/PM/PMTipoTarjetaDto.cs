namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PM
{
    /// <summary>
    /// NINGUNO is the implicit zero, so an unset card type reads as none rather than debit.
    /// </summary>
    public enum PMTipoTarjetaDto
    {
        /// <summary>
        /// ninguna
        /// </summary>
        NINGUNO,
        /// <summary>
        /// Debito
        /// </summary>
        DEBITO,
        /// <summary>
        /// Credito
        /// </summary>
        CREDITO,
        /// <summary>
        /// Prepago
        /// </summary>
        PREPAGO ,
        /// <summary>
        /// Otras
        /// </summary>
        OTRAS,
        VIRTUAL
    }
}
