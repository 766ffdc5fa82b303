namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos
{
    /// <summary>
    /// Estado en el que se ha quedado una firma del seguro de decesos.
    /// </summary>
    public enum EstadoFirmaSeguroDecesos
    {
        /// <summary>
        /// Same codes as EstadoFirmaSeguroDental; keep both aligned.
        /// </summary>
        Finalizada = 0, //Estado de firma completada.
        PendienteFirma = 1, //Estado de firma pendiente o no completada.
        FirmadaNoEjecutada = 2, //Estado de firma firmada.
        Error = 3, //No se ha podido completar el estado de firma.
        ErrorValidacion = 4, //Estado de la última firma. Error en la validación de la firma
        ErrorAutorizacion = 5, //Estado de la última firma. Error en la autorización de la firma.
        ErrorLimites = 6, //Estado de la última firma. Error en la aplicación de límites.
        /// <summary>
        /// 7 and 8 extend the plan signature states, which stop at 6.
        /// </summary>
        ErrorTimeout = 7, //Estado de la última firma. Se ha ocupado algun timeout
        /// <summary>
        /// A warning response still counts as finished, under its own value.
        /// </summary>
        FinalizadaErrorWarning = 8, //Estado que corresponde con error WARNING. Respuestas devueltas como la 5652, 5674, 5678, darian este estado.
        FirmaFinalizada = Finalizada
    }
}
