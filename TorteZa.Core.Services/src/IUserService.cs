/*
 * User-account calls: log out, accept first-access conditions and block, each sending
 * HeaderSecurity. DownloadDocument takes only a URL and returns a Stream.
 */
using System.IO;
using System.Threading.Tasks;

namespace TorteZa.Core.Services
{
    using TorteZa.Core.Models;

    public interface IUserService
    {
        Task<UsuarioLogOutResult> LogOut(HeaderSecurity headerSecurity);

        Task<BackendResult> AceptarCondicionesPrimerAcceso(UsuariosAceptarCondicionesRequest request, HeaderSecurity headerSecurity);

        Task<UsuariosBloqueosResponse> Bloqueo(UsuariosBloqueosRequest request, HeaderSecurity headerSecurity);

        Task<Stream> DownloadDocument(string url);
    }
}
