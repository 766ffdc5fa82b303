namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    /// <summary>
    /// Estado de la petición individual, operacion de firma
    /// </summary>
    public enum StatusExpediente
    {
        /// <summary>
        /// Rejected is 0 and the default value.
        /// </summary>
        Completed = 1,
        Rejected = 0,
        Aceptado = Completed
    }
}
