/*
 * Opens a URL, and sets or deletes cookies for a URL.
 */
using System.Threading.Tasks;

namespace TorteZa.Core.Services
{
    public interface IWebService
    {
        void OpenWeb(string url);
        Task SetCookies(string url, string cookies);
        Task DeleteCookie(string url, string cookie);
    }
}
