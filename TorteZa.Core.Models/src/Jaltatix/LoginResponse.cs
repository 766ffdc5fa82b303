using System.Collections.Generic;

namespace TorteZa.Core.Models.Jaltatix
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class LoginResponse
    {
        public LoginMetrics Metrics { get; set; }
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public int ExpiresInSeconds { get; set; }
        public string Jwt { get; set; }
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Time spent in each step of the login, in milliseconds, by step name.
        /// </summary>
        public class LoginMetrics
        {
            public Dictionary<string, string> Properties { get; set; }
        }
    }
}
