namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class FinalizarModificarAlertasResponse : BaseApiResponse
    {
    }
}
