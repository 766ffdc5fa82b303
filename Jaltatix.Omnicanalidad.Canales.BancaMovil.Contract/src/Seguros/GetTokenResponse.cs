namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class GetTokenResponse
    {
        public string Access_token { get; set; }
        public int Expires_in { get; set; }
        public string Scope { get; set; }
        public string Token_type { get; set; }
    }
}
