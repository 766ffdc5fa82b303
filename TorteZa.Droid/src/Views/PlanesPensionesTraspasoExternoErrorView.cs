/*
 * Shows the error step of an external pension transfer as a fragment in the main screen's content
 * frame, and hides the host activity's toolbar while it is on screen. The toolbar is looked up
 * once in OnCreateView, hidden in OnResume and made visible again in OnStop, so a pause alone
 * leaves it hidden.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;
using AndroidX.AppCompat.Widget;
using Android.Views;

namespace TorteZa.Droid.Views
{

    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.PlanesPensionesTraspasoExternoErrorView")]
    public class PlanesPensionesTraspasoExternoErrorView : BaseFragment<PlanesPensionesTraspasoExternoErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_planes_pensiones_traspaso_externo_error;

        private Toolbar toolbar;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Searched from Activity because the toolbar lives in the host's layout. OnResume and
            // OnStop need it set first.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.default_title_text);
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
            // Restores the toolbar hidden in OnResume for whatever screen the activity shows next.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
