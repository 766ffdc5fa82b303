/*
 * Shows the confirmation fragment of the new-card listing flow in the main content frame, keeping
 * the activity's main toolbar hidden while it is on screen. The toolbar is hidden in OnResume and
 * shown again in OnStop.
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
    [Register("torteza.droid.views.AgendaTarjetasNuevaTarjetaConfirmacionListadoView")]
    public class AgendaTarjetasNuevaTarjetaConfirmacionListadoView : BaseFragment<AgendaTarjetasNuevaTarjetaConfirmacionListadoViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_agenda_tarjetas_nueva_tarjeta_confirmacion_listado;

        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // Looked up on the activity, where the shared toolbar lives, rather than in the view
            // just inflated.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.main_toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            toolbar.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Only forwards to the base class; the toolbar is restored in OnStop, so a pause without a
        /// stop keeps it hidden.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
