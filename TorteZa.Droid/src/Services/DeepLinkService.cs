using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using MvvmCross;
using MvvmCross.Platforms.Android;
using TorteZa.Core.Services;

namespace TorteZa.Droid.Services
{
    /// <summary>
    /// Opens the payment app through its links, and the store at this app's or that app's page.
    /// </summary>
    public class DeepLinkService : IDeepLinkService
    {
        // The payment app's package, once a check has named it.
        private string _talvotixPayPackage;

        private static Activity CurrentActivity => Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

        private static void OpenUrl(string url)
        {
            var intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
            intent.AddFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(intent);
        }

        private static void OpenStore(string packageName)
        {
            OpenUrl("market://details?id=" + packageName);
        }

        public void OpenTalvotixPay(string url)
        {
            OpenUrl(url);
        }

        public void OpenTalvotixPayAppStoreToUpdate()
        {
            OpenStore(_talvotixPayPackage);
        }

        /// <summary>
        /// The store page of this app, and the app closes so that the update can run.
        /// </summary>
        public void OpenAppStoreToUpdate()
        {
            OpenStore(Application.Context.PackageName);
            CurrentActivity?.FinishAffinity();
        }

        public void OpenAppStoreNoAppClose()
        {
            OpenStore(Application.Context.PackageName);
        }

        /// <summary>
        /// query names the payment app's package: not installed, or installed and openable.
        /// </summary>
        public Task<EstadoTalvotixPay> EstadoTalvotixPay(string query)
        {
            _talvotixPayPackage = query;
            try
            {
                Application.Context.PackageManager.GetPackageInfo(query, (PackageInfoFlags)0);
                return Task.FromResult(Core.Services.EstadoTalvotixPay.Compatible);
            }
            catch (PackageManager.NameNotFoundException)
            {
                return Task.FromResult(Core.Services.EstadoTalvotixPay.AplicacionNoInstalada);
            }
        }

        public void OpenAppStoreReview()
        {
            OpenStore(Application.Context.PackageName);
        }
    }
}
