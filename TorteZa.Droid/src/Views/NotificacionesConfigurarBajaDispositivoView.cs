/*
 * Shows the device-deregistration settings screen, bound to
 * NotificacionesConfiguracionBajaDispositivoViewModel, as a fragment in MainViewModel's
 * content_frame. It hides the activity's toolbar while it is resumed.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class NotificacionesConfigurarBajaDispositivoView : BaseFragment<NotificacionesConfiguracionBajaDispositivoViewModel>
    {
        private Toolbar toolbar;
        private View view;

        protected override int FragmentId => Resource.Layout.notificaciones_configurar_baja_dispositivo_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.view = base.OnCreateView(inflater, container, savedInstanceState);
            // This needs Activity to be attached, which holds during OnCreateView, because the
            // toolbar sits in the activity's layout.
            this.toolbar = this.Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            return this.view;
        }
        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
        }        
        public override void OnStop()
        {
            base.OnStop();            
            // Undoes the hiding done in OnResume once the fragment is no longer visible.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
