/*
 * Both wallets go through the same two helpers, keyed by package name. A wallet counts as
 * installed when the package manager can give a launch intent for it. Opening falls back to the
 * store listing when it cannot. AbrirApplePay does nothing and completes at once.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using TorteZa.Core.Services;

namespace TorteZa.Droid.Services
{
    /// <summary>
    /// The phone's wallet apps: whether each is installed, and opening it (its store page where it
    /// is not). Apple Pay has no Android app.
    /// </summary>
    public class ProveedoresPagoExternosService : IProveedoresPagoExternosService
    {
        private const string SamsungPayPackage = "com.samsung.android.spay";
        private const string GooglePayPackage = "com.google.android.apps.walletnfcrel";

        private static bool Instalado(string packageName)
        {
            // A package without a launchable activity also counts as not installed.
            return Application.Context.PackageManager.GetLaunchIntentForPackage(packageName) != null;
        }

        private static Task Abrir(string packageName)
        {
            var intent = Application.Context.PackageManager.GetLaunchIntentForPackage(packageName)
                ?? new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + packageName));
            // NewTask is required because the activity is started from the application context
            // rather than from an activity.
            intent.AddFlags(ActivityFlags.NewTask);
            Application.Context.StartActivity(intent);
            // Completes as soon as the launch is requested.
            return Task.CompletedTask;
        }

        public Task<bool> CheckSamsungPayInstalado()
        {
            return Task.FromResult(Instalado(SamsungPayPackage));
        }

        public Task AbrirSamsungPay()
        {
            return Abrir(SamsungPayPackage);
        }

        public Task<bool> CheckGooglePayInstalado()
        {
            return Task.FromResult(Instalado(GooglePayPackage));
        }

        public Task AbrirGooglePay()
        {
            return Abrir(GooglePayPackage);
        }

        public Task AbrirApplePay()
        {
            return Task.CompletedTask;
        }
    }
}
