/*
 * Shows a confirmation screen in the main activity's fragment container and hides the activity's
 * shared toolbar while it is on screen. The toolbar is found once when the view is created, hidden
 * on every resume and shown again on stop, so the screen shown next gets its toolbar back.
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
    public class AnularTransferenciaConfirmacionView : BaseFragment<AnularTransferenciaConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.anular_transferencia_confirmacion_view;
        private Toolbar toolbar;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            // The lookup goes through the host activity, not this fragment's view, because the
            // toolbar is part of the activity layout.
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
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
