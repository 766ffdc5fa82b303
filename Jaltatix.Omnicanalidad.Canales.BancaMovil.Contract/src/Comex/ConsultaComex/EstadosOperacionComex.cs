namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Comex.ConsultaComex
{
    /// <summary>
    /// Enumerado de estados
    /// </summary>
    public enum EstadosOperacionComex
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
        /// Caducada
        /// </summary>
        Caducada,
        RECIBIDO_IBD,
        ValidaciónNoOk,
        Denegada
    }
}
