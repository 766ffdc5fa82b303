/*
 * Drawdown states 0-9 with EnCurso aliasing Procesando at 3; Cancelada follows Aceptada as 10.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Factoring
{
    public enum EstadoDisposicionEnum
    {
        Iniciada = 0,
        NoAutorizada = 1,
        FirmaPendiente = 2,
        Procesando = 3,
        EnCurso = Procesando,
        FirmaCancelada = 4,
        Finalizada = 5,
        Error = 6,
        Eliminada = 7,
        Caducada = 8,
        Aceptada = 9,
        Cancelada
    }
}
