/*
 * Shows the car simulation error screen in the main content frame and hides the activity's shared
 * toolbar while it is on screen. The toolbar is found on the activity at view creation, hidden on
 * each resume and shown again on stop.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.Views;
using Android.OS;
using Android.Content;

using TorteZa.Droid;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class SimulacionAutoErrorView : BaseFragment<SimulacionAutoErrorViewModel>
    {
        Android.Views.View view;
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.SimulacionAutoErrorView;

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the activity rather than on this fragment's view because the toolbar
            // lives in the activity layout; without it the field stays null and OnResume throws.
            this.toolbar = this.Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            this.toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();

            this.toolbar.Visibility = ViewStates.Visible;
        }
    }
}
