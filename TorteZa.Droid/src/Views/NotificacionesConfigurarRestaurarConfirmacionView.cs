/*
 * Shows the restore-confirmation screen, bound to
 * NotificacionesConfiguracionRestaurarConfirmacionViewModel, as a fragment in MainViewModel's
 * content_frame. It hides the host activity's toolbar on resume and shows it again on stop.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The true argument adds the fragment transaction to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class NotificacionesConfigurarRestaurarConfirmacionView : BaseFragment<NotificacionesConfiguracionRestaurarConfirmacionViewModel>
    {
        private Toolbar toolbar;
        private View view = null;

        protected override int FragmentId => Resource.Layout.notificaciones_configurar_restaurar_confirmacion_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.view = base.OnCreateView(inflater, container, savedInstanceState);
            this.toolbar = this.Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            return this.view;
        }
        public override void OnResume()
        {
            base.OnResume();
            // Gone removes the toolbar from the layout entirely, not just from sight.
            toolbar.Visibility  = ViewStates.Gone;
        }
        public override void OnStop()
        {
            base.OnStop();
            // Brings the toolbar back once the fragment has stopped.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
