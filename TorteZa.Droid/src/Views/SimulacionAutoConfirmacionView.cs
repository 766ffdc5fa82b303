/*
 * Presents a fragment in the main view model's content frame and hides the host activity's toolbar
 * while it is in the foreground. The toolbar reference is captured when the view is created,
 * hidden on each resume and restored on stop.
 */
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AndroidX.AppCompat.Widget;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame)]
    public class SimulacionAutoConfirmacionView : BaseFragment<SimulacionAutoConfirmacionViewModel>
    {
        private View view;
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.viewAuto_simulacionautoconfirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // The root view comes from the base fragment, which uses FragmentId to choose the
            // layout.
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Found on the host activity because the toolbar is outside this fragment's own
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
            // Restores the shared toolbar hidden in OnResume so later screens in the activity show
            // it.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
