/*
 * Shows the health contract error screen as a fragment in the main content frame; its only logic
 * is toggling the activity's shared toolbar. The toolbar is looked up in OnCreateView, hidden in
 * OnResume and made visible in OnStop, while OnPause only calls the base.
 */
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Android.Runtime.Preserve(AllMembers = true)]
    public class ContratacionSaludErrorView : BaseFragment<ContratacionSaludErrorViewModel>
    {
        View view;
        Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.view_contratacion_salud_error;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                                          Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // Looked up through Activity because the toolbar lives in the host activity's layout
            // rather than in this fragment's view.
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
            // Restored in OnStop rather than OnPause, so the toolbar stays hidden while the
            // fragment is only partly covered.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
