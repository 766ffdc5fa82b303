namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PlanesEmpleo.AnulacionAportacion
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class IniciarAnulacionAportacionExtraordinariaPlanEmpleoResponse : IniciarOperacionResponse
    {
    }
}
