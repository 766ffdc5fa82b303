namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    /// <summary>
    /// Estado en el que se ha quedado una operación asociada a planes.
    /// </summary>
    public enum EstadoFirmaPlanEnum
    {
        /// <summary>
        /// Zero is Finalizada; values 4 to 6 describe how the last signature failed.
        /// </summary>
        Finalizada = 0,
        PendienteFirma = 1,
        FirmadaNoEjecutada = 2,
        Error = 3,
        /// <summary>
        /// Keep these error values in step with the plan-employment and insurance signature enums,
        /// which use the same numbers.
        /// </summary>
        ErrorValidacion = 4, //Estado de la última firma. Error en la validación de la firma
        ErrorAutorizacion = 5, //Estado de la última firma. Error en la autorización de la firma.
        ErrorLimites = 6, //Estado de la última firma. Error en la aplicación de límites.
        OK = Finalizada
    }
}
