/*
 * Modal toolbar activity showing a pension plan's regulatory documents. It is locked to portrait
 * and declares orientation and screen-size changes as handled, so Android does not recreate it
 * when they happen.
 */
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Portrait-only modal activity showing a pension plan's regulatory documents.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize)]
    [Register("torteza.droid.views.BuscadorPlanesInformacionReglamentariaView")]
    public class BuscadorPlanesInformacionReglamentariaView : BaseModalToolbarActivity<BuscadorPlanesInformacionReglamentariaViewModel>
    {
        protected override void OnCreate(global::Android.OS.Bundle savedInstance)
        {
            // Base setup runs first, as Android requires of activity overrides.
            base.OnCreate(savedInstance);
            // The layout is set only after that base setup.
            SetContentView(Resource.Layout.buscador_plan_informacionreglamentaria_view);
        }
    }
}
