/*
 * Hosts a confirmation fragment in the main view model's content frame, showing the
 * ContratacionesSeguroFinalView layout, and keeps the activity's shared toolbar hidden while it is
 * on screen. The toolbar is found on the activity when the view is created, hidden on every resume
 * and made visible again on stop, so the next screen in the same activity gets it back.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.Views;
using Android.OS;
using Android.Content;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class ContratacionDecesosConfirmacionView : BaseFragment<ContratacionDecesosConfirmacionViewModel>
    {
        Android.Views.View view;
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.ContratacionesSeguroFinalView;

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

            // Restoring in OnStop rather than OnPause means a pause that does not stop the
            // fragment leaves the toolbar hidden.
            this.toolbar.Visibility = ViewStates.Visible;
        }
    }
}
