/*
 * Modal toolbar activity showing a pension plan's general data. It is locked to portrait and
 * declares orientation and screen-size changes as handled, so Android does not recreate it when
 * they happen.
 */
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Portrait-only modal activity showing a pension plan's general data.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize)]
    [Register("torteza.droid.views.BuscadorPlanesDatosGeneralesView")]
    public class BuscadorPlanesDatosGeneralesView : BaseModalToolbarActivity<BuscadorPlanesDatosGeneralesViewModel>
    {
        protected override void OnCreate(global::Android.OS.Bundle savedInstance)
        {
            // Base setup runs before the layout is set, as Android requires of activity overrides.
            base.OnCreate(savedInstance);
            SetContentView(Resource.Layout.buscador_plan_datos_generales_view);
        }
    }
}
