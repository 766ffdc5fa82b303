/*
 * Execution states 0-4; OK aliases Ejecutada at 2.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    public enum EstadoEjecucionEnum
    {
        Procesando = 0,
        Pendiente = 1,
        Ejecutada = 2,
        Error = 3,
        Desconocido = 4,
        OK = Ejecutada
    }
}
