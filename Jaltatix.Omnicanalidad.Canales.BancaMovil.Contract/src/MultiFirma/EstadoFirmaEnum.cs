/*
 * Signing results 0-6, numbered like EstadoFirmaImpuestos; FinalizadoRealizado aliases Finalizada.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    public enum EstadoFirmaEnum
    {
        Finalizada = 0,
        PendienteFirma = 1,
        FirmadaNoEjecutada = 2,
        Error = 3,
        ErrorValidacion = 4,
        ErrorAutorizacion = 5,
        ErrorLimites = 6,
        FinalizadoRealizado = Finalizada
    }
}
