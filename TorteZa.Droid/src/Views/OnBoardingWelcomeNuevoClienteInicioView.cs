/*
 * Activity over a toolbar-based base that sets its own layout and whose lifecycle overrides only
 * call the base. Because ConfigurationChanges lists Orientation and ScreenSize, rotation delivers
 * OnConfigurationChanged instead of recreating the activity, and ScreenOrientation.Behind takes
 * the orientation of the activity beneath it.
 */
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using Android.Content.PM;

namespace TorteZa.Droid.Views
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Behind, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    [Register("torteza.droid.views.OnBoardingWelcomeNuevoClienteInicioView")]
    public class OnBoardingWelcomeNuevoClienteInicioView : BaseToolbarActivity<OnBoardingWelcomeNuevoClienteInicioViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.on_boarding_welcome_nuevo_cliente_inicio_view);
        }
        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
        }
    }
}
