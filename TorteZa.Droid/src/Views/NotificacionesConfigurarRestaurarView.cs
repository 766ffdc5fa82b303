/*
 * Shows the restore screen for notification settings as a fragment in MainViewModel's
 * content_frame. It hides the host activity's toolbar from OnResume until OnStop.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class NotificacionesConfigurarRestaurarView : BaseFragment<NotificacionesConfigurarRestaurarViewModel>
    {
        private Toolbar toolbar;
        private View view;
        protected override int FragmentId => Resource.Layout.notificaciones_configurar_restaurar_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.view = base.OnCreateView(inflater, container, savedInstanceState);
            // The lookup needs the attached activity, since the toolbar is not part of this
            // fragment's layout.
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
            // Matches the hiding in OnResume. Because stop comes after pause, the toolbar stays
            // hidden during a pause.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
