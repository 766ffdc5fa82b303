/*
 * Shows the NotificacionesHastaLuegoDispositivoViewModel screen as a portrait activity that is
 * kept out of the history stack and has a light status bar.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using AndroidX.Core.View;
using TorteZa.Core;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// With NoHistory the activity is not kept on the back stack once the user leaves it.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, NoHistory = true)]
    public class NotificacionesHastaLuegoDispositivoView : BaseToolbarActivity<NotificacionesHastaLuegoDispositivoViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.notificaciones_hasta_luego_dispositivo_view);

            // Switches to dark status-bar icons so they stay readable over the near-white colour
            // set on the next line.
            WindowCompat.GetInsetsController(this.Window, this.Window.DecorView).AppearanceLightStatusBars = true;
            this.Window.SetStatusBarColor(Color.Rgb(244, 247, 253));
        }
    }
}
