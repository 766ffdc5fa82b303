namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum
{
    /// <summary>
    /// Estados de la firma de las operacion de pago
    /// </summary>
    public enum EstadoFirmaOperacionesBizum
    {
        /// <summary>
        /// Pendiente de firma
        /// </summary>
        PendienteFirma = 1,
        /// <summary>
        /// Finalizada criptograficamente y con desicion no Ejecutada
        /// </summary>
        FirmadaNoEjecutada = 2,
        /// <summary>
        /// Aceptada criptograficamente
        /// </summary>
        Aceptada = 3,
        Firmado = Aceptada,
        Firmada = Firmado,
        Correcta = Aceptada,
        /// <summary>
        /// Error
        /// </summary>
        Error = 4
    }
}
