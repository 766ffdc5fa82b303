/*
 * Copies a file into the Downloads folder by handing the current top activity, the path and the
 * MIME type to ShareHelper; nothing is awaited, so the returned task completes when that call
 * returns.
 */
using System.Threading.Tasks;
using TorteZa.Core.Services;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using MvvmCross;
using MvvmCross.Platforms.Android;

namespace TorteZa.Droid.Services
{
    public class ShareService : IShareService
    {
        public async Task CopyFileToDownloadsFolder(string filepath, string mimeType)
        {
            ShareHelper.SaveFileToDownloadsFolder(Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity, filepath, mimeType);       
        }
    }
}
