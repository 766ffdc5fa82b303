using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The terms a private customer accepts on the first sign-in, or after they change, before going on to the app.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    [Register("torteza.droid.views.AceptarCondicionesPrimerAccesoView")]
    public class AceptarCondicionesPrimerAccesoView : BaseToolbarActivity<AceptarCondicionesPrimerAccesoViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.aceptarcondicionesprimeraccesoview);
        }

        /// <summary>
        /// Leaves only once the customer confirms it, as the view model asks.
        /// </summary>
        public override async void OnBackPressed()
        {
            if (await this.ViewModel.GetGoBackConfirmAsync())
            {
                base.OnBackPressed();
            }
        }
    }
}
