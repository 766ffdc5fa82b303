/*
 * Returns ModernHttpClient's NativeMessageHandler, a new instance on every call, as the
 * HttpClientHandler for the caller.
 */
using System.Net.Http;
using ModernHttpClient;
using TorteZa.Core.Services;

namespace TorteZa.Droid.Services
{
    public class CheckModernHttpService : ICheckModernHttpService
    {
        /// <summary>
        /// The platform's native HTTP handler.
        /// </summary>
        public HttpClientHandler GetNativeClient()
        {
            return new NativeMessageHandler();
        }
    }
}
