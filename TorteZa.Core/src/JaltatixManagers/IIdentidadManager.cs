/*
 * Declares identity sign-in: a session start with optional user code, name and login type, its
 * completion step, refresh-token sign-in, and multichannel platform token refresh.
 */
using TorteZa.Core.Services;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IIdentidadManager
    {
        Task<RespuestaInciarSesionIdentidad> IniciarSesion(string codigoUsuario = "", bool soloConsultas = false, string nombreUsuario = "", string loginType = "");
        Task CompletarIniciarSesion();
        Task<bool> IniciarSesionConRefreshToken(string refreshToken);
        Task RefreshTokenPlataformaMulticanal();
    }
}
