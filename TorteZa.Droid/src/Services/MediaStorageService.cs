/*
 * The gallery and camera methods pass straight through to MAUI's MediaPicker and return its
 * FileResult tasks unchanged. Saving a document is delegated to IPlatformFileService, resolved at
 * call time. Every failure of that save is turned into a false result.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using MvvmCross;
using TorteZa.Core.Services;

namespace TorteZa.Droid.Services
{
    /// <summary>
    /// Photos and videos from the gallery or the camera; documents to the Downloads folder.
    /// </summary>
    public class MediaStorageService : IMediaStorageService
    {
        public Task<FileResult> PickPhoto()
        {
            return MediaPicker.PickPhotoAsync();
        }

        public Task<FileResult> PickVideo()
        {
            return MediaPicker.PickVideoAsync();
        }

        public Task<FileResult> CapturePhoto()
        {
            return MediaPicker.CapturePhotoAsync();
        }

        public Task<FileResult> CaptureVideo()
        {
            return MediaPicker.CaptureVideoAsync();
        }

        /// <summary>
        /// False when the write fails.
        /// </summary>
        public Task<bool> SaveDocumentAsync(byte[] fileBytes, string mimetype, string filename)
        {
            try
            {
                // The platform service is resolved from MvvmCross on each call rather than
                // injected.
                Mvx.IoCProvider.Resolve<IPlatformFileService>().SaveBytesToDownloadsFolder(fileBytes, filename, mimetype);
                return Task.FromResult(true);
            }
            catch (Exception)
            {
                return Task.FromResult(false);
            }
        }
    }
}
