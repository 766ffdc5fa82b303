/*
 * Shows the confirmation step of an external pension transfer as a fragment in the main screen's
 * content frame, and hides the host activity's toolbar while it is on screen. The toolbar is
 * looked up once when the view is created. It is hidden in OnResume and shown again in OnStop, so
 * it stays hidden through a pause and returns only once the fragment is stopped.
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
    [Register("torteza.droid.views.PlanesPensionesTraspasoExternoConfirmacionView")]
    public class PlanesPensionesTraspasoExternoConfirmacionView : BaseFragment<PlanesPensionesTraspasoExternoConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_planes_pensiones_traspaso_externo_confirmacion;

        private Toolbar toolbar;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the host activity's layout, so it is searched from Activity.
            // OnResume and OnStop use this field, so OnCreateView has to run before them.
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
            // Undoes the hiding done in OnResume, so the next screen in the same activity gets the
            // toolbar back.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
