/*
 * Shows the notifications 'about' screen as a fragment in MainViewModel's content_frame. It hides
 * the host activity's toolbar from OnResume until OnStop.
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
    public class NotificacionesConfigurarAcercaDeView : BaseFragment<NotificacionesConfigurarAcercaDeViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.notificaciones_configurar_acerca_de_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar lives in the activity's layout, so the lookup goes through Activity
            // rather than through the fragment's view.
            this.toolbar = this.Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            return view;
        }
        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
        }
        public override void OnPause()
        {            
            // OnPause leaves the toolbar alone; the toolbar is shown again only when the fragment
            // stops.
            base.OnPause();
        }
        public override void OnStop()
        {
            base.OnStop();
            // Shows the toolbar again for whatever the activity displays next.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
