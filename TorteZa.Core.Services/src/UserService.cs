/*
 * User endpoints of the web API, sent through the secured calls of WebApiBaseService with relative
 * URIs, plus a plain document download.
 */
using TorteZa.Core.Models;
using Refit;
using System.Threading.Tasks;
using System.IO;

namespace TorteZa.Core.Services
{
    /// <summary>
    /// Carries a pass and a token as two string properties.
    /// </summary>
    public class BiometriaLoginRequest
    {
        public string Pass { get; set; }
        public string Token { get; set; }
    }

    public class UserService : WebApiBaseService, IUserService
    {
        /// <summary>
        /// Plain GET with security headers and no body.
        /// </summary>
        public Task<UsuarioLogOutResult> LogOut(HeaderSecurity headerSecurity)
        {
            var uri = "api/usuarios/desconexion";
            return SecureHttpCall<UsuarioLogOutResult>(uri, HttpMethodEnum.GET, headerSecurity);
        }
        /// <summary>
        /// POSTs the request as the body to accept the first-access conditions.
        /// </summary>
        public Task<BackendResult>AceptarCondicionesPrimerAcceso(UsuariosAceptarCondicionesRequest request, HeaderSecurity headerSecurity)
        {
            var uri = "api/usuarios/aceptarcondiciones";
            return SecureHttpCall<BackendResult, UsuariosAceptarCondicionesRequest>(uri, HttpMethodEnum.POST, request, headerSecurity);
        }
        
        /// <summary>
        /// Although this is a GET, the request object is also passed. TipoUsuario goes into the
        /// query string unescaped, under the name "request.tipoUsuario".
        /// </summary>
        public Task<UsuariosBloqueosResponse>Bloqueo(UsuariosBloqueosRequest request, HeaderSecurity headerSecurity)
        {
            var uri = "api/usuarios/bloqueos";
            uri += $"?request.tipoUsuario={request.TipoUsuario}";
            return SecureHttpCall<UsuariosBloqueosResponse, UsuariosBloqueosRequest>(uri, HttpMethodEnum.GET, request, headerSecurity);
        }
        
        /// <summary>
        /// Delegates to the base overload with GET and the flag set to true.
        /// </summary>
        public Task<Stream> DownloadDocument(string url)
        {
            return DownloadDocument(url, HttpMethodEnum.GET, true);
        }
    }
}
