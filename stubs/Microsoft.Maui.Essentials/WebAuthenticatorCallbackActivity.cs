// Stands in for Microsoft.Maui.Authentication.WebAuthenticatorCallbackActivity (Microsoft.Maui.Essentials):
// the activity that the sign-in page's callback URL opens. This host starts no sign-in page (see
// WebAuthenticator), so no sign-in waits for the callback: the URL is recorded in the app folder's
// requests.log and the activity closes.
using Android.OS;

namespace Microsoft.Maui.Authentication;

public class WebAuthenticatorCallbackActivity : Android.App.Activity
{
    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        AppFolder.Record("WebAuthenticator.Callback", Intent?.Data?.ToString());
        Finish();
    }
}
