/*
 * Shows a confirmation screen inside the main screen's content frame and hides the host activity's
 * shared toolbar while that screen is visible. The toolbar is looked up once in OnCreateView,
 * hidden on every OnResume and shown again in OnStop, so whichever screen comes next finds it
 * visible.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.DejarPendienteTraspasosConfirmacionView")]

    public class DejarPendienteTraspasosConfirmacionView : BaseFragment<DejarPendienteTraspasosConfirmacionViewModel>
    {
        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.DejarPendienteTraspasosConfirmacionView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar belongs to the activity's layout, not this fragment's, so it is searched
            // from Activity rather than from view.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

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
            // Restoring in OnStop rather than OnPause keeps the toolbar hidden while this screen
            // is only partly covered.
            toolbar.Visibility = Android.Views.ViewStates.Visible;
        }
    }
}
