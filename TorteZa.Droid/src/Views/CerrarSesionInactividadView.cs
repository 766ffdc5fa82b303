using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Shown when the customer has been idle too long: it tells them the session expired and logs them out to the public home.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    [Register("torteza.droid.views.CerrarSesionInactividadView")]
    public class CerrarSesionInactividadView : BaseToolbarActivity<CerrarSesionInactividadViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_cerrar_sesion_inactividad);
        }
    }
}
