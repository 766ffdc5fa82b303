/*
 * Activity that shows the destination-search layout for a transfer to an external fund, locked to
 * portrait. Its lifecycle overrides only call the base class, and the layout is inflated in
 * OnCreate.
 */
using Android.App;
using Android.Content.PM;

using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;


using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Listing Orientation and ScreenSize in ConfigurationChanges makes Android deliver those
    /// changes to the running activity instead of destroying and recreating it.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class TraspasarFondoExternoInveresionBuscadorDestinoView : BaseModalToolbarActivity<TraspasarFondoExternoInversionBuscadorDestinoViewModel>
    {
        protected override void OnCreate(Android.OS.Bundle savedInstance)
        {
            base.OnCreate(savedInstance);
            // The layout is set after base.OnCreate so the base activity is initialised before the
            // views are inflated.
            SetContentView(Resource.Layout.View_TraspasarFondoExternoInversion_BuscadorDestino);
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
