namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud.Valoracion
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class ObtenerValoracionResponse
    {
    }
}
