// Stand-in for ModernHttpClient (NuGet package not served): NativeMessageHandler, which on a phone
// sends requests through the platform's native HTTP stack. Here it hands on to the managed HttpClientHandler.
using System.Net.Http;

namespace ModernHttpClient
{
    public class NativeMessageHandler : HttpClientHandler
    {
    }
}
