/*
 * Downloads the resource at a URL and returns its raw bytes asynchronously.
 */
using System.Threading.Tasks;

namespace TorteZa.Core.Services
{
    public interface IImageDownloadService
    {
        Task<byte[]> GetByteArrayFromUrl(string url);
    }
}
