/*
 * Shows the fragment_anular_orden_pensiones_confirmacion layout with the host activity's toolbar
 * hidden. The toolbar is found in OnCreateView, hidden on each OnResume and shown again only in
 * OnStop. A pause that doesn't stop the fragment therefore leaves the toolbar hidden.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Droid.Helpers;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentationAttribute(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AnularOrdenPensionesConfirmacionView")]
    public class AnularOrdenPensionesConfirmacionView : BaseFragment<AnularOrdenPensionesConfirmacionViewModel>
    {
        private View view;
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_anular_orden_pensiones_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar belongs to the activity layout, not the fragment view, so it is looked
            // up through Activity.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Runs on every resume, so the toolbar is hidden again after returning from another
            // screen.
            toolbar.Visibility = ViewStates.Gone; ;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();

            // Restored here rather than in OnPause, so the screen that follows gets the toolbar
            // back only once this fragment is no longer visible.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
