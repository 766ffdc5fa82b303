/*
 * Nine employment-plan operation states numbered 0 to 8 without gaps; Realizada shares 5 with
 * Finalizada.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Consultas
{
    public enum EstadosOperacionesPlanesEmpleo
    {
        Iniciada = 0,
        NoAutorizada = 1,
        FirmaPendiente = 2,
        Procesando = 3,
        FirmaCancelada = 4,
        Finalizada = 5,
        Error = 6,
        Eliminada = 7,
        ErrorValidacion= 8,
        Realizada = Finalizada
    }
}
