/*
 * Saving-method states 1-3 with Activa and Pausada as aliases; the values match
 * EstadoMetodoDeAhorroConsulta.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public enum EstadoMetodoAhorro
    {
        Activo = 1,
        Activa = Activo,
        Pausado = 2,
        Pausada = Pausado,
        Eliminado = 3
    }
}
