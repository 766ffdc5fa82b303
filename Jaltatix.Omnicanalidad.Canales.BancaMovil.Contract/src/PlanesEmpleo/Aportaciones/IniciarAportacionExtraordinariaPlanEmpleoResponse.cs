namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.Aportaciones
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class IniciarAportacionExtraordinariaPlanEmpleoResponse : IniciarOperacionResponse
    {
    }
}
