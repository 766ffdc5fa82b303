/*
 * Shows the new-card error fragment in the main content frame, with the activity's main toolbar
 * hidden from OnResume until OnStop.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgendaTarjetasNuevaTarjetaErrorView")]
    public class AgendaTarjetasNuevaTarjetaErrorView : BaseFragment<AgendaTarjetasNuevaTarjetaErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_agenda_tarjetas_nueva_tarjeta_error;

        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Fetched from the hosting activity; OnResume and OnStop use it without a null check,
            // so the activity layout must contain main_toolbar.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.main_toolbar);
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
            // Called after base.OnStop, so the toolbar returns only once the fragment has stopped,
            // not when it merely pauses.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
