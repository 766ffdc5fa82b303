/*
 * Shows a confirmation screen for leaving a transfer cancellation pending, placed in the main
 * activity's fragment container. While the screen is visible the activity's toolbar is hidden. The
 * toolbar is found when the view is created, hidden on each resume and restored on stop.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using TorteZa.Core.ViewModels;
using MvvmCross.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.FragmentContainer, true)]
    public class DejarPendienteAnularTransferenciaConfirmacionView : BaseFragment<DejarPendienteAnularTransferenciaConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.dejar_pendiente_anular_transferencia_confirmacion_view;
        private Toolbar toolbar;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the host activity's layout, so it is looked up there and not
            // in this fragment's view.
            this.toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
        }
        public override void OnPause()
        {
            base.OnPause();
        }
        public override void OnStop()
        {
            base.OnStop();
            // Showing the toolbar again on stop lets the screens after this one display it
            // normally.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
