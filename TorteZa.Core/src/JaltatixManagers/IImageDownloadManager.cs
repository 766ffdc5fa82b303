/*
 * Declares image downloads as byte arrays, with tutorial images addressed by key plus URL;
 * GetByteArrayFromUrl takes an optional byte size limit defaulting to -1.
 */
using TorteZa.Core.Models;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public interface IImageDownloadManager
    {
        Task<byte[]> GetByteArray(
      string url);
                Task<byte[]> GetTutorialByteArray(
      string key,
      string url);
                Task DownloadTutorialImage(
      string key,
      string url);
                        Task<byte[]> GetByteArrayFromUrl(
      string url,
      int byteSizeLimit = -1);
    }
}
