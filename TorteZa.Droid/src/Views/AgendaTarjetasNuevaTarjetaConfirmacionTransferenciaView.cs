/*
 * Shows the new-card transfer confirmation fragment in the main content frame. The activity's
 * shared toolbar is fetched once in OnCreateView, hidden each time the fragment resumes and made
 * visible again when it stops.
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
    [Register("torteza.droid.views.AgendaTarjetasNuevaTarjetaConfirmacionTransferenciaView")]
    public class AgendaTarjetasNuevaTarjetaConfirmacionTransferenciaView : BaseFragment<AgendaTarjetasNuevaTarjetaConfirmacionTransferenciaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_agenda_tarjetas_nueva_tarjeta_confirmacion_transferencia;

        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.main_toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Repeated on every resume, since OnStop restores the toolbar and a returning fragment
            // must hide it again.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Placed in OnStop rather than OnPause, so the toolbar reappears only once the screen
            // is no longer visible.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
