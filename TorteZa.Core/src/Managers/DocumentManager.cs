/*
 * Downloads, stores and opens documents. Files fetched through IUserService or passed in as bytes
 * are saved by IFileService under a sanitized name. OpenPdf then navigates to EmbedPdfWebViewModel
 * with the saved path. DownloadPublicFileBytes uses a plain HttpClient instead. Download failures
 * surface as ConnTalvotixException with ConnStatus.ErrorFileDownload.
 */
using Refit;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Net.Http;
using System.IO;

namespace TorteZa.Core.Managers
{
    public class DocumentManager : IDocumentManager
    {
        private readonly IFileService _fileService;
        private readonly ICacheService _cacheService;

        public DocumentManager(IFileService fileService, ICacheService cacheService)
        {
            _fileService = fileService;
            _cacheService = cacheService;
        }

        /// <summary>
        /// Returns an empty path when the service gives a null stream; any failure is rethrown as
        /// ConnTalvotixException with ConnStatus.ErrorFileDownload.
        /// </summary>
        public async Task<string> DownloadFile(string url, string filename)
        {
            string filepath = string.Empty;
            // The name is sanitized before the download, so the saved path never contains the
            // stripped characters.
            filename = SanitizeFileName(filename);
            try
            {
                IUserService service = Mvx.IoCProvider.Resolve<IUserService>();
                using Stream stream = await service.DownloadDocument(url);
                if (stream != null)
                {
                    filepath = _fileService.SaveDocument(stream.ToArray(), filename);
                }
            }
            catch (Exception)
            {
                // Errors from saving the file are wrapped here as well as network errors.
                throw new ConnTalvotixException(ConnStatus.ErrorFileDownload);
            }
            return filepath;
        }

        /// <summary>
        /// Uses a plain HttpClient with no app auth; any failure becomes ConnTalvotixException with
        /// ConnStatus.ErrorFileDownload.
        /// </summary>
        public async Task<byte[]> DownloadPublicFileBytes(string url)
        {
            try
            {
                using HttpClient client = new HttpClient();
                var response = await client.GetByteArrayAsync(url);
                return response;
            }
            catch (Exception)
            {
                throw new ConnTalvotixException(ConnStatus.ErrorFileDownload);
            }
        }

        /// <summary>
        /// Strips path separators, wildcards, other reserved characters and spaces without
        /// replacing them. For example, "Mi contrato 01/24?.pdf" becomes "Micontrato0124.pdf". Dots
        /// remain, so extensions survive. A null name throws NullReferenceException.
        /// </summary>
        public string SanitizeFileName(string filename)
        {
            return filename.Replace("/", "").Replace("\\", "").Replace("?", "").Replace("%", "").Replace("*", "")
                .Replace(":", "").Replace("|", "").Replace("\"", "").Replace("<", "").Replace(">", "").Replace(" ", "");
        }

        public void DeleteAttachment(string fileName)
        {
            try
            {
                _fileService.DeleteFile(fileName!, true);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task OpenPdf(string url, string filename, string title)
        {
            // new Uri throws UriFormatException for a malformed url before any download starts,
            // and that exception is not wrapped.
            Uri uri = new Uri(url);
            filename = SanitizeFileName(filename);

            // When neither platform check is true, nothing is opened and the task simply
            // completes.
            if (App.IsAndroid())
            {
                await MostrarEnlacePdfAndroid(uri, filename, title);
            }
            else if (App.IsiOS())
            {
                await MostrarEnlacePdfIOS(uri, filename, title);
            }
        }

        /// <summary>
        /// The bytes are saved locally with no download, so no ConnTalvotixException wrapping
        /// applies.
        /// </summary>
        public async Task OpenPdf(byte[] rawdoc, string filename, string title)
        {
            filename = SanitizeFileName(filename);

            if (App.IsAndroid())
            {
                await MostrarEnlacePdfAndroid(rawdoc, filename, title);
            }
            else if (App.IsiOS())
            {
                await MostrarEnlacePdfIOS(rawdoc, filename, title);
            }
        }

        #region Display files on each device

        private async Task MostrarEnlacePdfIOS(Uri url, string name, string title)
        {
            // An empty path, which comes from a null stream, is still passed on to the viewer.
            string filepath = await DownloadFile(url.AbsoluteUri, name);
            await Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>().Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(new EmbedPdfWebViewModelArgs
            {
                Title = title,
                Url = filepath
            });
        }

        private async Task MostrarEnlacePdfAndroid(Uri url, string name, string title)
        {
            // Follows the same steps as the iOS overload: download, then navigate with the saved
            // path.
            string filepath = await DownloadFile(url.AbsoluteUri, name);

            IMvxNavigationServiceCustom navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            EmbedPdfWebViewModelArgs args = new EmbedPdfWebViewModelArgs()
            {
                Title = title,
                Url = filepath
            };
            await navigationService.Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(args);
        }

        private async Task MostrarEnlacePdfIOS(byte[] rawdoc, string name, string title)
        {
            // Saves the bytes under the sanitized name and opens the saved path.
            string filepath = _fileService.SaveDocument(rawdoc, name);
            await Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>().Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(new EmbedPdfWebViewModelArgs
            {
                Title = title,
                Url = filepath
            });
        }

        private async Task MostrarEnlacePdfAndroid(byte[] rawdoc, string name, string title)
        {
            string filepath = _fileService.SaveDocument(rawdoc, name);
            IMvxNavigationServiceCustom service = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
            EmbedPdfWebViewModelArgs args = new EmbedPdfWebViewModelArgs()
            {
                Title = title,
                Url = filepath
            };
            await service.Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(args);
        }

        #endregion Display files on each device

        /// <summary>
        /// Both platform branches wrap the bytes in a MemoryStream and save them the same way.
        /// There is no await, so the returned task is already complete.
        /// </summary>
        public async Task<string> SaveFileFromByteArray(byte[] bytes, string filename)
        {
            string result = string.Empty;
            if (App.IsAndroid())
            {
                result = _fileService.SaveDocument(new MemoryStream(bytes), filename);
            }
            else
            {
                result = _fileService.SaveDocument(new MemoryStream(bytes), filename);
            }

            return result;
        }
    }
}
