namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class ObtenerCabecerasConversacionesRequest
    {
        public bool ConversacionesActivas { get; set; }
    }
}
