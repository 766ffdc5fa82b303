namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    /// <summary>
    /// Estado de la peticion de amortizacion
    /// </summary>
    public enum EstadoOperacionAmortizacion
    {
        /// <summary>
        /// Iniciada
        /// </summary>
        Iniciada = 0,
        /// <summary>
        /// No Autorizada
        /// </summary>
        NoAutorizada = 1,
        /// <summary>
        /// Firma Pendiente
        /// </summary>
        FirmaPendiente = 2,
        /// <summary>
        /// Procesando
        /// </summary>
        Procesando = 3,
        /// <summary>
        /// Firma Cancelada por el usaurio
        /// </summary>
        FirmaCancelada = 4,
        /// <summary>
        /// Operacion procesada correctamente
        /// </summary>
        Finalizada = 5,
        /// <summary>
        /// Error
        /// </summary>
        Error = 6,
        /// <summary>
        /// Borrada
        /// </summary>
        Borrada = 7,
        /// <summary>
        /// Caducada
        /// </summary>
        Caducada = 8,
        FinErroneoConexion,
        Rechazada,
        Ejecutada = Finalizada
    }
}
