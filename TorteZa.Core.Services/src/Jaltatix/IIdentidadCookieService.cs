/*
 * Refit GET call with no result type, so callers only await its completion.
 */
using Refit;

namespace TorteZa.Core.Services.Jaltatix
{
    public interface IIdentidadCookieService
    {
        [Get("/Oversight/token-to-session")]
        Task GetCookiesIdentidad();
    }
}
