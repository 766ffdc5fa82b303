/*
 * Error screen that keeps the activity's toolbar hidden from OnResume until OnStop; the rest of
 * the screen comes from its layout.
 */
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true,
        popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    public class AportacionExtraordinariaPensionesErrorView : BaseFragment<AportacionExtraordinariaPensionesErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_aportacion_extraordinaria_pension_error;

        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var parent = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar is looked up on the activity because it is not part of this fragment's
            // inflated view.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            return parent;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The toolbar is hidden on each resume, so returning to this screen from the back
            // stack hides it again.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Showing the toolbar here undoes the hide for whatever screen is displayed next.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
