/*
 * Plan operation states with no member at 3 or 7; FINALIZADO shares value 5 with Finalizada.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public enum EstadoOperacionPlanesEnum
    {
        Iniciada = 0,
        NoAutorizada = 1,
        FirmaPendiente = 2,
        FirmaCancelada = 4,
        Finalizada = 5,
        ErrorOperacion = 6,
        ErrorValidacion = 8,
        FINALIZADO = Finalizada
    }
}
