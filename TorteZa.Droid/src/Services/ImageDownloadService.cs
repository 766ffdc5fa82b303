/*
 * Downloads a URL's body as bytes through a single static HttpClient shared by all calls.
 */
using System.Net.Http;
using System.Threading.Tasks;
using TorteZa.Core.Services;

namespace TorteZa.Droid.Services
{
    public class ImageDownloadService : IImageDownloadService
    {
        private static readonly HttpClient Client = new HttpClient();

        public Task<byte[]> GetByteArrayFromUrl(string url)
        {
            return Client.GetByteArrayAsync(url);
        }
    }
}
