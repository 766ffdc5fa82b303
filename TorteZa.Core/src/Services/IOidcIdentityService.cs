using System.Threading.Tasks;

using Duende.IdentityModel.OidcClient;

using TorteZa.Core.Services.OIDC;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// Interfaz para gestionar el login con oauth2 y open id connect
    /// </summary>
    public interface IOidcIdentityService
    {
        /// <summary>
        /// Every argument is optional; empty strings mean no value was given.
        /// </summary>
        Task<Credentials> Authenticate(string codigoUsuario = "", bool soloConsultas = false, string nombreUsuario = "", string loginType = "");

        Task<LogoutResult> Logout(string identityToken);

        /// <summary>
        /// Exchanges a refresh token for new credentials without asking the user to log in again.
        /// </summary>
        Task<Credentials> RefreshToken(string refreshToken);
    }
}
