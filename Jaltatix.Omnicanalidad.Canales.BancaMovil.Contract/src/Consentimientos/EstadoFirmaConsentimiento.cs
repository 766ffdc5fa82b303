/*
 * Signing outcome codes 0-8: Finalizada at 0, PendienteFirma and FirmadaNoEjecutada at 1-2, error
 * variants at 3-7, and FinalizadaErrorWarning at 8.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Consentimientos
{
    public enum EstadoFirmaConsentimiento
    {
        Finalizada = 0,
        PendienteFirma = 1,
        FirmadaNoEjecutada = 2,
        Error = 3,
        ErrorValidacion = 4,
        ErrorAutorizacion = 5,
        ErrorLimites = 6,
        ErrorTimeout = 7,
        FinalizadaErrorWarning = 8
    }
}
