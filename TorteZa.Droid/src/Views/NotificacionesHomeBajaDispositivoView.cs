/*
 * Shows the home-screen device-deregistration page as a fragment in MainViewModel's content_frame.
 * It hides the host activity's toolbar from OnResume until OnStop.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class NotificacionesHomeBajaDispositivoView : BaseFragment<NotificacionesHomeBajaDispositivoViewModel>
    {
        private Toolbar toolbar;
        private View view;
        protected override int FragmentId => Resource.Layout.notificaciones_home_baja_dispositivo_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the activity's layout, so it is fetched through Activity once
            // the fragment is attached.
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
            // Restores the toolbar that OnResume hid. Doing this on stop keeps the toolbar hidden
            // while the fragment is merely paused.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
