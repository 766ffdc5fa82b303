/*
 * Fetches image bytes by URL and keeps local copies under a file name built from the URL by
 * GetNormalizeNameFromUrlString. GetByteArray stores each download as base64 text through the file
 * service. GetByteArrayFromUrl goes through the cache service with a long lifetime instead, and
 * can shrink the image and store it again. The tutorial methods save raw bytes under a
 * caller-supplied key.
 */
using System.Text.RegularExpressions;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;
using MvvmCross;

namespace TorteZa.Core.JaltatixManagers
{
    public class ImageDownloadManager : IImageDownloadManager
    {
        private readonly IFileService _fileService;
        private readonly IImageDownloadService _imageDownloadService;
        private readonly ICacheService _cacheService;

        public ImageDownloadManager(
            IFileService fileService,
            IImageDownloadService imageService,
            ICacheService cacheService
        )
        {
            _fileService = fileService;
            _imageDownloadService = imageService;
            _cacheService = cacheService;
        }

        public async Task<byte[]> GetByteArray(string url)
        {
            // The same URL always gives the same name, so a later call finds the text file this
            // call writes.
            string normalizedTextFile = GetNormalizeNameFromUrlString(url);
            var textFile = _fileService.ReadTextFile<string>(normalizedTextFile);
            byte[] response;

            // A missing or empty text file both count as not stored, so the image is downloaded
            // and its base64 text is written for the next call.
            if (string.IsNullOrEmpty(textFile))
            {
                response = await _imageDownloadService.GetByteArrayFromUrl(url);
                var text = Convert.ToBase64String(response);
                _fileService.WriteTextFile<string>(normalizedTextFile, text);
            }
            else
            {
                response = Convert.FromBase64String(textFile);
            }

            return response;
        }

        public async Task<byte[]> GetByteArrayFromUrl(string url, int byteSizeLimit = -1)
        {
            if (!string.IsNullOrEmpty(url))
            {
                string cacheFileName = GetNormalizeNameFromUrlString(url);
                var response = await _cacheService.GetData<byte[]>(
                    cacheFileName,
                    Constants.CACHE_LONG,
                    () => _imageDownloadService.GetByteArrayFromUrl(url)
                );

                // The default of -1, or any value of zero or below, turns compression off.
                // Compressed bytes are saved again under the same cache name, replacing the
                // downloaded copy there.
                if (byteSizeLimit > 0 && response.Length > byteSizeLimit)
                {
                    var responseSizedImage = Mvx.IoCProvider
                        .Resolve<IImageService>()
                        .CompressImage(response, byteSizeLimit);
                    response = responseSizedImage;
                    await _cacheService.SaveDataToCache<byte[]>(
                        response,
                        cacheFileName,
                        Constants.CACHE_LONG,
                        ""
                    );
                }

                return response;
            }

            // A null or empty URL returns null without touching the cache or the network.
            return null;
        }

        private string GetNormalizeNameFromUrlString(string urlString)
        {
            //MAKE UNIQUE STRING WITH ALFANUMERIC VALUES
            var noSpaces = Regex.Replace(urlString, @"[^a-zA-Z\d]", "_");

            //ADD .txt EXTENSION
            string normalizedTextFile = noSpaces + ".txt";

            return normalizedTextFile;
        }

        public async Task<byte[]> GetTutorialByteArray(string key, string url)
        {
            string normalizedTextFile = GetNormalizeNameFromUrlString(url);

            var imgBytes = _fileService.GetTutorialImage(key, normalizedTextFile);

            // A null or zero-length stored image counts as missing. Only then is it downloaded and
            // saved under the key.
            if (imgBytes == null || imgBytes.Length == 0)
            {
                imgBytes = await _imageDownloadService.GetByteArrayFromUrl(url);
                _fileService.SaveTutorialImage(key, normalizedTextFile, imgBytes);
            }

            return imgBytes;
        }

        public async Task DownloadTutorialImage(string key, string url)
        {
            // Unlike GetTutorialByteArray, this downloads without checking what is stored first,
            // and it saves over any existing image for the key and name.
            var imgBytes = await _imageDownloadService.GetByteArrayFromUrl(url);
            string normalizedTextFile = GetNormalizeNameFromUrlString(url);

            _fileService.SaveTutorialImage(key, normalizedTextFile, imgBytes);
        }
    }
}
