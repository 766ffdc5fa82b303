/*
 * Login contract returning both the LoginResponse and a cookie string; LoginConsulta takes user
 * and password directly.
 */
using TorteZa.Core.Models.Jaltatix;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface ILoginService
    {
        Task<(LoginResponse response, string cookie)> Login(LoginRequest request);
        Task<(LoginResponse response, string cookie)> LoginConsulta(string user, string password);
    }
}
