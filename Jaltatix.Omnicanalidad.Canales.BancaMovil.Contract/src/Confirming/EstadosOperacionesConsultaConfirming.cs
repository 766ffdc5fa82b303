/*
 * Confirming operation states 0-4, then Aceptada (5) and Cancelada (6), which are numbered
 * implicitly.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Confirming
{
    public enum EstadosOperacionesConsultaConfirming
    {
        FirmaPendiente = 0,
        Finalizada = 1,
        Rechazada = 2,
        Eliminada = 3,
        Caducada = 4,
        Aceptada,
        Cancelada
    }
}
