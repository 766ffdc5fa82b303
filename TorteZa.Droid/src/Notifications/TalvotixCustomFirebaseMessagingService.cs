using Android.App;
using Android.Content;
using Android.OS;
using Com.Eltevan.Android.Push;
using Com.Eltevan.Android.Push.Models;
using Com.Eltevan.Android.Push.Services;
using TorteZa.Droid.Views;
using Org.Json;

namespace TorteZa.Droid.Notifications
{
    public class TalvotixCustomFirebaseMessagingService : FirebaseMessagingService
    {
        /// <summary>
        /// Delegates unchanged to the Eltevan base, so pushes are shown as the SDK builds them.
        /// </summary>
        protected override void ShowNotification(Context context, Push push)
        {
            base.ShowNotification(context, push);
        }
    }
}
