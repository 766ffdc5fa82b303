/*
 * Answers the session contract without any remote call. Create and refresh both return the same
 * fixed token that expires in 3600, and logout ignores its arguments and only waits 200
 * milliseconds.
 */
using TorteZa.Core.Models;

namespace TorteZa.Core.Services.Session
{
    public class JaltatixSessionServiceDemo : IJaltatixSessionService
    {
        public async Task<JaltatixSessionLoginResponse> Crear()
        {
            return new JaltatixSessionLoginResponse() {  TokenSesion = "sssssssss", ExpiraEn = 3600 };
        }

        public async Task<JaltatixSessionLoginResponse> Refresco()
        {
            return new JaltatixSessionLoginResponse() { TokenSesion = "sssssssss", ExpiraEn = 3600 };
        }

        public async Task Logout(string bearerToken, string tokenSesion)
        {
            await Task.Delay(200);
        }
    }
}
