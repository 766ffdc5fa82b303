/*
 * Advance drawdown states 0-6, with Completada aliasing Finalizada at 5; Cancelada is implicitly
 * 7.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Factoring
{
    public enum EstadoAnticipoDisposicionEnum
    {
        Iniciada = 0,
        FirmaPendiente = 1,
        FirmaPendienteOtroUsuario = 2,
        Caducada = 3,
        Eliminada = 4,
        Finalizada = 5,
        Completada = Finalizada,
        Rechazada = 6,
        Cancelada
    }
}
