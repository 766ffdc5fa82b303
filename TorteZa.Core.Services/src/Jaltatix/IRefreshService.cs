/*
 * Declares a Refit GET that sends a token in the query string and returns a UserToken.
 */
using TorteZa.Core.Models.Jaltatix;
using Refit;
using System.Threading.Tasks;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IRefreshService
    {
        [Get("/identidad/refresh")]
        Task<UserToken> Refresh([Query] string token);
    }
}
