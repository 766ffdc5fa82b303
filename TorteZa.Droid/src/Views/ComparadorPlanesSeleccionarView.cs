/*
 * Modal toolbar activity for choosing the pension plans to compare. It is locked to portrait and
 * handles orientation and screen-size changes itself, so Android does not recreate it when they
 * happen.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Modal activity for picking the pension plans to compare.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    [Register("torteza.droid.views.ComparadorPlanesSeleccionarView")]
    public class ComparadorPlanesSeleccionarView : BaseModalToolbarActivity<ComparadorPlanesSeleccionarViewModel>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Base setup runs before the layout is set.
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.comparador_planes_seleccionar_view);
        }
    }
}
