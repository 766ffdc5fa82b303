/*
 * Shows the confirmation step of grouping deferrable movements as a fragment in MainViewModel's
 * content frame, and hides the activity's shared toolbar while the fragment is in front.
 * OnCreateView keeps a reference to that toolbar. OnResume and OnStop then use the reference, so
 * they depend on OnCreateView having run first.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Serilog.Debugging;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true, popBackStack: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.PopToTop)]
    [Register("torteza.droid.views.AgruparMovimientosAplazablesConfirmacionView")]
    public class AgruparMovimientosAplazablesConfirmacionView : BaseFragment<AgruparMovimientosAplazablesConfirmacionViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => 2131558557;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar belongs to the hosting activity's layout, not to this fragment's view,
            // so it is looked up through Activity rather than through the inflated view.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The toolbar is hidden each time the fragment becomes active.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // The toolbar is shown again on stop, not on pause, so it stays hidden while the
            // fragment is only paused.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
