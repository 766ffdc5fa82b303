namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    /// <summary>
    /// Request of the call of the same name.
    /// </summary>
    public class HacerVisibleAliasRequest
    {
    }
}
