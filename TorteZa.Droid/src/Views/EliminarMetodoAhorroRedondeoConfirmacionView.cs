/*
 * Confirmation screen for removing a rounding savings method, hosted in the MainViewModel
 * activity's nav_home container and added to the back stack. Beyond the base fragment's work, it
 * only toggles the activity-wide toolbar, hiding it on every resume and making it visible again on
 * stop. As a result, the toolbar stays hidden through a pause and returns only once the fragment
 * is no longer visible.
 */
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.nav_home, true)]
    [Register("torteza.droid.views.EliminarMetodoAhorroRedondeoConfirmacionView")]
    public class EliminarMetodoAhorroRedondeoConfirmacionView : BaseFragment<EliminarMetodoAhorroRedondeoConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.eliminarmetodoahorroredondeo_confirmacion_fragment;
        Toolbar toolbar;

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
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
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
