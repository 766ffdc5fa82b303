/*
 * Goal states 1-3, plus Configurada, which is implicitly 4.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public enum EstadoMeta
    {
        Activa = 1,
        Pausada = 2,
        Eliminada = 3,
        Configurada
    }
}
