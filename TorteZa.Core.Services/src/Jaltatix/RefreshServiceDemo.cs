/*
 * Answers a refresh without any request: after the base PreExecute step, the given token comes
 * back as both the access and refresh token.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Models.Jaltatix;
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public class RefreshServiceDemo : BaseServiceDemo, IRefreshService
    {
        public async Task<UserToken> Refresh([Query] string token)
        {
            await PreExecute();
            return new UserToken()
            {
                AccessToken = token,
                RefreshToken = token,
                ExpiresIn = 3600
            };
        }
    }
}
