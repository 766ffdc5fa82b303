namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    /// <summary>
    /// Tokens issued at login: a JWT access token and a refresh token.
    /// </summary>
    public class LoginResponse : BaseApiResponse
    {
        /// <summary>
        /// Token de acceso (JWT).
        /// </summary>
        public string AccessToken { get; set; }

        /// <summary>
        /// Token de refresco.
        /// </summary>
        public string RefreshToken { get; set; }
    }
}
