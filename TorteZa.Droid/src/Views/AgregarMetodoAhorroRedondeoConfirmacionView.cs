/*
 * Confirmation step of adding a rounding savings method, which MvvmCross places in the nav_home
 * container of the MainViewModel activity and adds to the back stack. It takes the host activity's
 * toolbar rather than one from its own layout, hides it after each resume and shows it again on
 * stop, so that screen space is freed while this step is visible.
 */
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.nav_home, true)]
    [Register("torteza.droid.views.AgregarMetodoAhorroRedondeoConfirmacionView")]
    public class AgregarMetodoAhorroRedondeoConfirmacionView : BaseFragment<AgregarMetodoAhorroRedondeoConfirmacionViewModel>
    {
        Android.Views.View view;
        Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.agregarmetodoahorroredondeo_confirmacion_fragment;

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Restoring here rather than in OnPause keeps the toolbar hidden until the fragment is
            // fully off screen, and later screens get it back.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
