/*
 * Portrait-only activity that shows the office list for ListadoOficinasViewModel, with a back
 * arrow in its toolbar.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Because orientation and screen-size changes are declared as handled, Android does not
    /// recreate the activity when they occur.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class ListadoOficinasView : BaseToolbarActivity<ListadoOficinasViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_listado_oficinas);
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);
        }
    }
}
