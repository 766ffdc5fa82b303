/*
 * Hosts the destination step of the external pension transfer as a portrait-only modal activity
 * and sets its layout once the base activity is created.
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
    /// Android does not recreate an activity on the orientation and screen-size changes it declares
    /// here. Together with the portrait lock, this keeps the same instance on rotation.
    /// </summary>
    [Activity(ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
       ScreenOrientation = ScreenOrientation.Portrait)]
    [Register("torteza.droid.views.PlanesPensionesTraspasoExternoDestinoView")]
    public class PlanesPensionesTraspasoExternoDestinoView : BaseModalToolbarActivity<PlanesPensionesTraspasoExternoDestinoViewModel>
    {
        protected override void OnCreate(Bundle savedInstance)
        {
            base.OnCreate(savedInstance);
            SetContentView(Resource.Layout.activity_planes_pensiones_traspaso_externo_destino);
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
