namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// Estado de finalización de una firma asociada a la firma de operatividad.
    /// </summary>
    public enum EstadoFirmaOperatividad
    {
        /// <summary>
        /// Zero means finished, so a default-constructed status reads as completed.
        /// </summary>
        Finalizada = 0,
        PendienteFirma = 1,
        Error = 2,
        ErrorValidacion = 3,
    }
}
