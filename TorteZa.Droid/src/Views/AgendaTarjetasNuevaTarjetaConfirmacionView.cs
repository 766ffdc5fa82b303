/*
 * Shows the new-card confirmation fragment in the main content frame and hides the activity's main
 * toolbar between OnResume and OnStop.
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
    [Register("torteza.droid.views.AgendaTarjetasNuevaTarjetaConfirmacionView")]
    public class AgendaTarjetasNuevaTarjetaConfirmacionView : BaseFragment<AgendaTarjetasNuevaTarjetaConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_agenda_tarjetas_nueva_tarjeta_confirmacion;

        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the activity layout that the fragments in content_frame
            // share, so it is searched on Activity.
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
            // Pausing alone keeps the toolbar hidden.
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Without this line, the toolbar stays gone after this fragment stops, since nothing
            // else here shows it again.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
