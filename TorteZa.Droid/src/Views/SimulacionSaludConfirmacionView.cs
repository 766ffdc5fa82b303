/*
 * Shows the health simulation confirmation screen as a fragment in the main content frame, and its
 * only logic is toggling the activity's shared toolbar. The toolbar is looked up in OnCreateView
 * and hidden on resume. It is shown again on stop, so it returns once this screen leaves view.
 */
using Android.App;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Android.Runtime.Preserve(AllMembers = true)]
    public class SimulacionSaludConfirmacionView : BaseFragment<SimulacionSaludConfirmacionViewModel>
    {
        View view;
        Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.view_simulacion_salud_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                                          Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the host activity; this fragment only caches a reference to
            // toggle its visibility.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hiding happens on resume, not on view creation, so it applies again each time the
            // fragment comes back to the foreground.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // OnPause leaves the toolbar untouched; only stopping restores it.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
