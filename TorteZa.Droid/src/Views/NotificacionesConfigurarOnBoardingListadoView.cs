/*
 * Shows the onboarding list of notifications as a fragment in MainViewModel's content_frame. The
 * activity's toolbar is fetched when the view is created, hidden on each resume and shown again on
 * stop.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class NotificacionesConfigurarOnBoardingListadoView : BaseFragment<NotificacionesConfigurarOnBoardingListadoViewModel>
    {
        private Toolbar toolbar;
        private View view;
        protected override int FragmentId => Resource.Layout.notificaciones_configurar_onBoarding_listado_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.view = base.OnCreateView(inflater, container, savedInstanceState);
            // Activity is available during OnCreateView, and the toolbar belongs to its layout
            // rather than to this fragment's view.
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
            // Without this line the toolbar would stay Gone after this fragment leaves the screen.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
