/*
 * Shows a duplicate-transfer screen in the main activity's fragment container and hides the
 * activity's toolbar while the screen is visible. The toolbar reference comes from the activity
 * when the view is created. It is hidden in OnResume and shown again in OnStop.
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
    public class TransferenciaDuplicidadView : BaseFragment<TransferenciaDuplicidadViewModel>
    {
        protected override int FragmentId => Resource.Layout.transferencia_duplicidad_view;
        private Toolbar toolbar;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar is found on the activity, since this fragment's layout does not contain
            // it.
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
            // The toolbar becomes visible again once this screen stops, ready for the next screen.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
