/*
 * Signature states numbered 0 to 6. Aceptada is an alias of Finalizada, so both names share value
 * 0, and an unset field reads as Finalizada.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.AgendaMovil
{
    public enum EstadoFirmaAgendaMovil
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
