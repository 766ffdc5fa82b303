namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ChequesPagares
{
    /// <summary>
    /// Enumerado de estados
    /// </summary>
    public enum EstadoOperacionChequesPagares
    {
        /// <summary>
        /// Iniciada
        /// </summary>
        Iniciada,
        /// <summary>
        /// No autorizada
        /// </summary>
        NoAutorizada,
        /// <summary>
        /// Firma pendiente
        /// </summary>
        FirmaPendiente,
        /// <summary>
        /// Procesando
        /// </summary>
        Procesando,
        /// <summary>
        /// Firma cancelada
        /// </summary>
        FirmaCancelada,
        /// <summary>
        /// Finalizada
        /// </summary>
        Finalizada,
        /// <summary>
        /// Error
        /// </summary>
        Error,
        /// <summary>
        /// Eliminada del sistema de firmas
        /// </summary>
        Eliminada,
        /// <summary>
        /// Error de validación de operación
        /// </summary>
        ErrorValidacion,
        ValidaciónNoOk = ErrorValidacion,
        /// <summary>
        /// Caducada
        /// </summary>
        Caducada,
        ACEPTADA,
        FinErroneoConexion,
        Denegada
    }
}
