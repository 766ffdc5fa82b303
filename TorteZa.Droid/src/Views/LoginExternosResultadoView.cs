/*
 * Shows the result screen of the external biometric login by inflating
 * activity_resultado_comprobacion_biometrica, leaving all logic to BaseToolbarActivity and
 * LoginExternosResultadoViewModel. It runs as a single task in portrait and declares orientation
 * and screen-size changes as handled, so those changes do not recreate it. OnResume and OnPause
 * only forward to the base class.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Security.Keystore;
using Android.Views;
using Android.Webkit;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Core.Hardware.Fingerprint;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Services;
using Java.Security;
using Javax.Crypto;
using Javax.Crypto.Spec;
using MvvmCross;


namespace TorteZa.Droid.Views
{
    [Activity(
        LaunchMode = LaunchMode.SingleTask,
        ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class LoginExternosResultadoView : BaseToolbarActivity<LoginExternosResultadoViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_resultado_comprobacion_biometrica);
        }
        protected override void OnResume()
        {
            base.OnResume();
        }
        protected override void OnPause()
        {
            base.OnPause();
        }
    }
}
