/*
 * Returns an HttpClientHandler; IJaltatixSessionHandler.GetModernHttpService hands out an
 * implementation.
 */
using System.Net.Http;

namespace TorteZa.Core.Services
{
    public interface ICheckModernHttpService
    {
        HttpClientHandler GetNativeClient();
    }
}
