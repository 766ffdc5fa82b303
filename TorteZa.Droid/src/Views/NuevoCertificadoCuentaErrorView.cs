/*
 * Shows an error screen for a new account certificate and hides the activity's collapsing toolbar
 * while this screen is shown. The toolbar is looked up on the host activity rather than on this
 * fragment's layout. Its visibility change therefore affects the whole screen, and it is undone
 * when the fragment stops.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using TorteZa.Droid.Helpers;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.MenuHomeContainer, true)]
    [Register("torteza.droid.views.NuevoCertificadoCuentaErrorView")]
    public class NuevoCertificadoCuentaErrorView : BaseFragment<NuevoCertificadoCuentaErrorViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_certificado_cuenta_error;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.collapsing_toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hidden on each resume, so coming back to this screen from another one hides the
            // toolbar again.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Restored in OnStop rather than OnPause, so the toolbar stays hidden from pause until
            // stop.
            toolbar.Visibility = ViewStates.Visible;
        }
    }

}
