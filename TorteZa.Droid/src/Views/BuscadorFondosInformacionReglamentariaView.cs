/*
 * Shows a portrait-only modal activity that only sets its layout. Its resume and pause overrides
 * just call the base class.
 */
using Android.App;
using Android.Content.PM;
using Android.Runtime;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Orientation and screen size changes are handled in place rather than by recreating the
    /// activity.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize)]
    [Register("torteza.droid.views.BuscadorFondosInformacionReglamentariaView")]
    public class BuscadorFondosInformacionReglamentariaView : BaseModalToolbarActivity<TorteZa.Core.ViewModels.BuscadorFondosInformacionReglamentariaViewModel>
    {
        protected override void OnCreate(global::Android.OS.Bundle savedInstance)
        {
            base.OnCreate(savedInstance);
            SetContentView(Resource.Layout.buscador_fondo_informacionreglamentaria_view);
        }

        /// <summary>
        /// Because these overrides call only base, they behave as if they were absent.
        /// </summary>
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
