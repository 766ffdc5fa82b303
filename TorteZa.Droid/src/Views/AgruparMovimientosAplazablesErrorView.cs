/*
 * Shows the error step of grouping deferrable movements as a fragment in MainViewModel's content
 * frame. It hides the activity's shared toolbar between resume and stop. OnCreateView takes the
 * toolbar from the hosting activity, and OnResume and OnStop then depend on that reference having
 * been set.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true, popBackStack: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.PopToTop)]
    [Register("torteza.droid.views.AgruparMovimientosAplazablesErrorView")]
    public class AgruparMovimientosAplazablesErrorView : BaseFragment<AgruparMovimientosAplazablesErrorViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => 2131558564;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar is found on the activity, because it is not part of this fragment's own
            // layout.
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
            // The toolbar is made visible on stop, not on pause, so a paused but still-visible
            // fragment keeps it hidden.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
