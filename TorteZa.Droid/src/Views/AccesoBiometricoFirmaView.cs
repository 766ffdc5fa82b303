using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The strong authentication that turns on the biometric sign-in, offered over the public home while the customer signs in.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    [Register("torteza.droid.views.AccesoBiometricoFirmaView")]
    public class AccesoBiometricoFirmaView : BaseToolbarActivity<AccesoBiometricoFirmaViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_acceso_biometrico_firma);
        }
    }
}
