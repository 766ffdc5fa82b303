namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    /// <summary>
    /// Direct-debit operation states 1-10, with aliases at 4 and 9; 0 has no member.
    /// </summary>
    public enum EstadoOperacionDomiciliaciones
    {
        Iniciada = 1,
        FirmaCancelada = 2,
        FirmaPendiente = 3,
        Aceptada = 4,
        Firmada = Aceptada,
        FIRMADA = Aceptada,
        Procesando = 5,
        Finalizada = 6,
        Error = 7,
        Eliminada = 8,
        ErrorValidacion = 9,
        ValidaciónNoOk = ErrorValidacion,
        NoAutorizada = 10,
        /// <summary>
        /// EnModificacion and Denegada follow NoAutorizada (10) as 11 and 12.
        /// </summary>
        EnModificacion,
        Denegada
    }
}
