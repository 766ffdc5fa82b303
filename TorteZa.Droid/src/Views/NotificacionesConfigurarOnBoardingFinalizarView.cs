/*
 * Shows the final onboarding step for notifications as a fragment in MainViewModel's
 * content_frame. It hides the host activity's toolbar from OnResume until OnStop.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The fragment is placed in the activity that hosts MainViewModel, and the true argument adds
    /// it to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class NotificacionesConfigurarOnBoardingFinalizarView : BaseFragment<NotificacionesConfigurarOnBoardingFinalizarViewModel>
    {
        private Toolbar toolbar;
        private View view;

        protected override int FragmentId => Resource.Layout.notificaciones_configurar_onBoarding_finalizar_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.view = base.OnCreateView(inflater, container, savedInstanceState);
            this.toolbar = this.Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            return this.view;
        }
        public override void OnResume()
        {
            base.OnResume();
            // The toolbar is hidden on every resume, since OnStop shows it again before the
            // fragment can come back.
            toolbar.Visibility = ViewStates.Gone;
        }
        public override void OnStop()
        {
            base.OnStop();
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
