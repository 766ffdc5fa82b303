/*
 * Fund operation states 0-7 with aliases at 2 and 5; Denegada is implicitly 8.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public enum EstadosOperacionFondo
    {
        Iniciada = 0,
        NoAutorizada = 1,
        FirmaPendiente = 2,
        PendienteFirmar = FirmaPendiente,
        Procesando = 3,
        FirmaCancelada = 4,
        Finalizada = 5,
        Procesada = Finalizada,
        Error = 6,
        Caducada = 7,
        Denegada
    }
}
