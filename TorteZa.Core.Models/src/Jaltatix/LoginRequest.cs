namespace TorteZa.Core.Models.Jaltatix
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class LoginRequest
    {
        public string UrlIdentidad { get; set; }
        public double TimeoutMilliseconds { get; set; }
        public string UrlSecure { get; set; }
        public string Usuario { get; set; }
        public string Password { get; set; }
    }
}
