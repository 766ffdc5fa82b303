/*
 * Shows the restore-error screen as a fragment in MainViewModel's content_frame. It hides the
 * activity's shared toolbar while it is on screen.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class NotificacionesConfiguracionRestaurarErrorView : BaseFragment<NotificacionesConfiguracionRestaurarErrorViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.notificaciones_configuracion_restaurar_error_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the host activity's layout, not to this fragment's view, so
            // it is looked up through Activity.
            this.toolbar = this.Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            return view;
        }
        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
        }
        public override void OnStop()
        {
            base.OnStop();
            // Visibility is restored in OnStop rather than OnPause, so the toolbar stays hidden
            // while the fragment is paused but still showing.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
