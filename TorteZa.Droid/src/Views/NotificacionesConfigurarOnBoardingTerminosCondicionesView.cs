/*
 * Shows the onboarding terms-and-conditions screen as a fragment in MainViewModel's content_frame.
 * It hides the host activity's toolbar while it is resumed.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class NotificacionesConfigurarOnBoardingTerminosCondicionesView : BaseFragment<NotificacionesConfigurarOnBoardingTerminosCondicionesViewModel>
    {
        private Toolbar toolbar;
        private View view;
        protected override int FragmentId => Resource.Layout.notificaciones_configurar_onBoarding_terminosCondiciones_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar is looked up through Activity because it is part of the activity's
            // layout.
            this.toolbar = this.Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            return this.view;
        }
        public override void OnResume()
        {
            base.OnResume();
            // Gone, unlike Invisible, also removes the toolbar's space from the layout.
            toolbar.Visibility = ViewStates.Gone;
        }
        public override void OnStop()
        {
            base.OnStop();
            // Restoring on stop keeps the toolbar hidden while the fragment is only paused.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
