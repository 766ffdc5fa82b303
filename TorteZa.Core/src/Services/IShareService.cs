/*
 * Copies the file at the path to the downloads folder with its MIME type.
 */
using System.Threading.Tasks;

namespace TorteZa.Core.Services
{
    public interface IShareService
    {
        Task CopyFileToDownloadsFolder(string filepath, string mimeType);
    }
}
