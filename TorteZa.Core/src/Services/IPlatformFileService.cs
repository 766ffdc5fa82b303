/*
 * Saves bytes to the downloads folder and lets the user pick a file, optionally limited to the
 * allowed types.
 */
using System.Threading.Tasks;

using Microsoft.Maui.Storage;

namespace TorteZa.Core.Services
{
    public interface IPlatformFileService
    {
        void SaveBytesToDownloadsFolder(byte[] bytes, string filename, string mimetype = null);
        Task<FileResult> PickFile(string[] allowedTypes = null);
    }
}
