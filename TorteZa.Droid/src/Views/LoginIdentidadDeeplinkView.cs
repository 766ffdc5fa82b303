/*
 * Receives browser redirects to the login-identity host of the custom scheme. The
 * WebAuthenticatorCallbackActivity base hands them to MAUI's WebAuthenticator, which completes the
 * pending authentication. SingleTask with NoHistory keeps one instance and leaves no back-stack
 * entry. The splash layout is shown meanwhile.
 */
using Android;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using Google.Android.Material.TextField;

namespace TorteZa.Droid.Views;

[Activity(
        Exported = true,
        ScreenOrientation = ScreenOrientation.Portrait,
        LaunchMode = LaunchMode.SingleTask, NoHistory = true)]
[IntentFilter(new[] { Android.Content.Intent.ActionView },
        Categories = new[] {
                        Android.Content.Intent.CategoryDefault,
                        Android.Content.Intent.CategoryBrowsable
        },
        DataScheme = "talvotix.bancamovil.prod",
        DataHost = "login-identity")]
public class LoginIdentidadDeeplinkView : Microsoft.Maui.Authentication.WebAuthenticatorCallbackActivity
{
    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.view_splash_start);
    }
}
