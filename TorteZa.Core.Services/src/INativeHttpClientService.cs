/*
 * Returns an HttpClientHandler, with the same shape as ICheckModernHttpService's single method.
 */
using System.Net.Http;

namespace TorteZa.Core.Services
{
    public interface INativeHttpClientService
    {
        HttpClientHandler GetNativeClient();
    }
}
