/*
 * Shows an error screen in the main activity's fragment container and hides the activity's toolbar
 * for as long as the screen is visible. The toolbar reference is taken when the view is created,
 * hidden in OnResume and made visible again in OnStop.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using TorteZa.Core.ViewModels;
using MvvmCross.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.FragmentContainer, true)]
    public class AnularTransferenciaErrorView : BaseFragment<AnularTransferenciaErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.anular_transferencia_error_view;
        private Toolbar toolbar;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            // Searched on the activity because the toolbar lives outside this fragment's layout.
            this.toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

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
            // Restoring the toolbar in OnStop rather than OnPause keeps it hidden until the
            // fragment is no longer visible.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
