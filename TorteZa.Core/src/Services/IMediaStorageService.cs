/*
 * Contract for picking or capturing a photo or video as a FileResult, and for saving document
 * bytes with a MIME type and file name.
 */
using System.Threading.Tasks;

using Microsoft.Maui.Storage;

namespace TorteZa.Core.Services
{
    public interface IMediaStorageService
    {
        Task<FileResult> PickPhoto();
        Task<FileResult> PickVideo();
        Task<FileResult> CapturePhoto();
        Task<FileResult> CaptureVideo();
        Task<bool> SaveDocumentAsync(byte[] fileBytes, string mimetype, string filename);
    }
}
