namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Aportaciones
{
    /// <summary>
    /// Estado en el que se ha quedado una aportación extraordinaria de un plan de empleo.
    /// </summary>
    public enum EstadoFirmaAportacionExtraordinariaPlanEmpleo
    {
        /// <summary>
        /// Same numbering as EstadoFirmaPlanEnum; keep both aligned when adding states.
        /// </summary>
        Finalizada = 0,
        PendienteFirma = 1,
        FirmadaNoEjecutada = 2,
        Error = 3,
        /// <summary>
        /// Values 4 to 6 refine why the last signature failed; 3 is a generic error.
        /// </summary>
        ErrorValidacion = 4, //Estado de la última firma. Error en la validación de la firma
        ErrorAutorizacion = 5, //Estado de la última firma. Error en la autorización de la firma.
        ErrorLimites = 6 //Estado de la última firma. Error en la aplicación de límites.
    }
}
