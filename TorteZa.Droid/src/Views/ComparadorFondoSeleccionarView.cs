/*
 * Shows a portrait-only modal activity that sets its layout and otherwise relies on its base
 * class. Its resume and pause overrides just call base.
 */
using Android.App;
using Android.Content.PM;
using Android.Runtime;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Orientation and screen size changes are handled without recreating the activity.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize)]
    [Register("torteza.droid.views.ComparadorFondoSeleccionarView")]
    public class ComparadorFondoSeleccionarView : BaseModalToolbarActivity<TorteZa.Core.ViewModels.ComparadorFondoSeleccionarViewModel>
    {
        protected override void OnCreate(global::Android.OS.Bundle savedInstance)
        {
            base.OnCreate(savedInstance);
            SetContentView(Resource.Layout.comparador_fondo_seleccionar_view);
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
