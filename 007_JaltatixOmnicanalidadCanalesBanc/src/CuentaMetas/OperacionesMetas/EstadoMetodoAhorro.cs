namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    /// <summary>
    /// Numbered the same as EstadoMetodoDeAhorroConsulta, from 1 to 3.
    /// </summary>
    public enum EstadoMetodoAhorro
    {
        Activo = 1,
        Pausado = 2,
        Eliminado = 3,
        Activa,
        Pausada
    }
}
