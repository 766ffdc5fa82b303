/*
 * Fund signing states 0-6; Aceptada aliases Finalizada at 0, and pending and error codes follow.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public enum EstadoFirmaFondos
    {
        Finalizada = 0,
        Aceptada = Finalizada,
        PendienteFirma = 1,
        FirmadaNoEjecutada = 2,
        Error = 3,
        ErrorValidacion = 4,
        ErrorAutorizacion = 5,
        ErrorLimites = 6
    }
}
