/*
 * Shows the card-deletion error fragment in the main content frame, hiding the activity's main
 * toolbar from OnResume until OnStop.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgendaTarjetasEliminarErrorView")]
    public class AgendaTarjetasEliminarErrorView : BaseFragment<AgendaTarjetasEliminarErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_agenda_tarjetas_eliminar_error;

        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Taken from the activity, not the fragment view; OnResume and OnStop both dereference
            // it, so they rely on OnCreateView having run first.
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
            // Restored after base.OnStop, so the toolbar comes back once this screen is no longer
            // visible.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
