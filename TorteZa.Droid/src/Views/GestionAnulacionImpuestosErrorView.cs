/*
 * Error screen for the tax cancellation flow. Its only logic hides the host activity's toolbar.
 * The toolbar is found on the activity in OnCreateView, hidden on each resume and made visible
 * again in OnStop.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, addToBackStack: true)]
    [Register("torteza.droid.views.GestionAnulacionImpuestosErrorView")]
    public class GestionAnulacionImpuestosErrorView : BaseFragment<GestionAnulacionImpuestosErrorViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.GestionAnulacionImpuestosErrorView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the activity, which owns the toolbar, so this must run after the
            // fragment is attached.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = Android.Views.ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Visibility comes back on stop, not pause, so a brief pause leaves the toolbar
            // hidden.
            toolbar.Visibility = Android.Views.ViewStates.Visible;
        }
    }
}
