/*
 * Logout here only awaits the base PreExecute step, and the token and cookies go unused.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Models.Jaltatix;

namespace TorteZa.Core.Services.Jaltatix
{
    public class LogoutServiceDemo : BaseServiceDemo, ILogoutService
    {

        public async Task Logout(string tokenIdentidad, string cookies)
        {
            await PreExecute();
        }
    }
}
