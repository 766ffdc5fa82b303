/*
 * Saving-method states 1-3; Activa aliases Activo.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public enum EstadoMetodoDeAhorroConsulta
    {
        Activo = 1,
        Activa = Activo,
        Pausado = 2,
        Eliminado = 3
    }
}
