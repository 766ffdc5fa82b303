namespace TorteZa.Core.Models.Jaltatix
{
    /// <summary>
    /// Data exchanged by the call that names it.
    /// </summary>
    public class UserToken
    {
        public int ExpiresIn { get; set; }
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public string IdToken { get; set; }
    }
}
