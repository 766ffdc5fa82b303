namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// Enumeracion de las posibles respuesta de la AntiFraudApi.
    /// </summary>
    public enum EnumAccionRespuesta
    {
        /// <summary>
        /// Permite la operación
        /// </summary>
        Allow = 0,

        /// <summary>
        /// No permite la operación
        /// </summary>
        Decline = 1,

        /// <summary>
        /// Bloquea la operación
        /// </summary>
        Challenge = 2,

        /// <summary>
        /// Demora la operación
        /// </summary>
        Delay = 3,

        /// <summary>
        /// Motor desactivado
        /// </summary>
        Disabled = 4,

        /// <summary>
        /// Error
        /// </summary>
        Failure = 5
    }
}
