/*
 * Shows the home simulation welcome screen as a fragment in the main content frame, with no logic
 * beyond hiding the host activity's toolbar. The toolbar is found when the view is created, hidden
 * on every resume, and shown again when the fragment stops.
 */
using Android.App;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Android.Runtime.Preserve(AllMembers = true)]
    public class SimulacionHogarWelcomeView : BaseFragment<SimulacionHogarWelcomeViewModel>
    {
        //Variables
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.view_simulacion_hogar_welcome;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                                          Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // This toolbar lives in the activity's layout, so the lookup goes through Activity;
            // OnResume needs it to be set by this point.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hidden on every resume, so the toolbar stays gone even if another screen showed it
            // while this fragment was in the background.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Makes the shared toolbar visible again for whatever fragment the activity shows
            // next.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
