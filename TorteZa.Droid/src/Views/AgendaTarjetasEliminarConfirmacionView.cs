/*
 * Shows the card-deletion confirmation fragment in the main content frame with the activity's
 * shared toolbar hidden. The toolbar is looked up in OnCreateView, hidden in OnResume and shown
 * again only in OnStop.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using Microsoft.Maui.ApplicationModel;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgendaTarjetasEliminarConfirmacionView")]
    public class AgendaTarjetasEliminarConfirmacionView : BaseFragment<AgendaTarjetasEliminarConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_agenda_tarjetas_eliminar_confirmacion;

        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Searched on the hosting activity because the toolbar is not part of this fragment's
            // inflated layout.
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
            // The toolbar is left hidden here, so it stays hidden while the fragment is only
            // paused.
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
