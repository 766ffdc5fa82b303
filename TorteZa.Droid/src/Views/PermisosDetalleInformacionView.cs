/*
 * Portrait-locked activity that only inflates its layout over the toolbar base. Declaring
 * orientation and screen-size changes as handled stops Android from recreating it on those
 * changes.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class PermisosDetalleInformacionView : BaseToolbarActivity<PermisosDetalleInformacionViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_permissions_detail);
        }
    }
}
