/*
 * Logout contract that needs both the jwtIdentidad token and the cookies string.
 */
namespace TorteZa.Core.Services.Jaltatix
{
    public interface ILogoutService
    {
        Task Logout(string jwtIdentidad, string cookies);
    }
}
