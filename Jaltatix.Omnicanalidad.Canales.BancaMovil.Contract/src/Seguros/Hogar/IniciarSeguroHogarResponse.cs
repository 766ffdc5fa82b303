namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Respuesta de inicio del proceso de contratación
    /// </summary>
    public class IniciarSeguroHogarResponse : IniciarOperacionResponse
    {
    }
}
