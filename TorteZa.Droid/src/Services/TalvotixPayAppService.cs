using System.Threading.Tasks;
using Android.App;
using Android.Content;
using MvvmCross;
using TorteZa.Core.Services;

namespace TorteZa.Droid.Services
{
    /// <summary>
    /// The bank's payment app: opened where it is installed, for the user to sign in there; where it
    /// is not, its store page.
    /// </summary>
    public class TalvotixPayAppService : BaseLocalizableService, ITalvotixPayAppService
    {
        private const string TalvotixPayPackage = "es.talvotix.talvotixpay";

        /// <summary>
        /// Starts the intent; false when no app on the phone handles it (no store, for a store page).
        /// </summary>
        private static bool TryStart(Intent intent)
        {
            intent.AddFlags(ActivityFlags.NewTask);
            try
            {
                Application.Context.StartActivity(intent);
                return true;
            }
            catch (ActivityNotFoundException)
            {
                return false;
            }
        }

        public async Task<bool> TryOpenAppAndLogIn()
        {
            var intent = Application.Context.PackageManager.GetLaunchIntentForPackage(TalvotixPayPackage);
            if (intent == null)
            {
                await TryOpenStoreToInstallApp();
                return false;
            }
            return TryStart(intent);
        }

        public Task TryOpenStoreToInstallApp()
        {
            TryStart(new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + TalvotixPayPackage)));
            return Task.CompletedTask;
        }

        public Task TryOpenStoreToUpdateApp()
        {
            return TryOpenStoreToInstallApp();
        }

        public Task ShowIncompatiblePlatformMessage()
        {
            return Mvx.IoCProvider.Resolve<IDialogService>().AlertAsync(GetLocalizedText("PlataformaIncompatible"));
        }
    }
}
