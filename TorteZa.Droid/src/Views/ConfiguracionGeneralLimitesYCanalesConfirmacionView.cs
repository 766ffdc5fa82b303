/*
 * Shows the confirmation screen for general limits and channels as a fragment in the main view's
 * content frame. It hides the host activity's shared toolbar when it resumes and makes it visible
 * again when it stops.
 */
using Android.App;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentationAttribute(
        typeof(MainViewModel),
        Resource.Id.content_frame,
        true)]
    public class ConfiguracionGeneralLimitesYCanalesConfirmacionView : BaseFragment<ConfiguracionGeneralLimitesYCanalesConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.configuraciongenerallimitesycanalesconfirmacionview;

        private Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar is part of the host activity, so it is found through Activity, not
            // through this fragment's layout.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.mainActivityToolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hiding the toolbar on each resume keeps it off when the fragment comes back to the
            // foreground.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Restoring the toolbar in OnStop rather than in OnPause leaves it hidden while the
            // fragment is paused but still visible.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
