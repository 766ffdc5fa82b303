/*
 * Shows the car simulation welcome screen in the main content frame with the activity's shared
 * toolbar hidden. OnCreateView finds the toolbar on the activity and OnResume hides it each time
 * the fragment comes back. OnStop shows it again so the next screen in the same activity has it,
 * while OnPause only defers to the base class.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.App;
using Android.Views;
using Android.OS;
using Android.Content;

using TorteZa.Droid;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class SimulacionAutoWelcomeView : BaseFragment<SimulacionAutoWelcomeViewModel>
    {
        AndroidX.AppCompat.Widget.Toolbar toolbar;
        Android.Views.View view;

        protected override int FragmentId => Resource.Layout.SimulacionAutoWelcomeView;

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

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
