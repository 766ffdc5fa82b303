/*
 * Hosts the origin step of the external pension transfer as a portrait-only modal activity and
 * sets its layout once the base activity is created.
 */
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The declared orientation and screen-size changes are handled without Android recreating the
    /// activity. With the portrait lock, the instance survives rotation.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
       ScreenOrientation = ScreenOrientation.Portrait)]
    [Register("torteza.droid.views.PlanesPensionesTraspasoExternoOrigenView")]
    public class PlanesPensionesTraspasoExternoOrigenView : BaseModalToolbarActivity<PlanesPensionesTraspasoExternoOrigenViewModel>
    {
        protected override void OnCreate(Bundle savedInstance)
        {
            base.OnCreate(savedInstance);
            SetContentView(Resource.Layout.activity_planes_pensiones_traspaso_externo_origen);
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
