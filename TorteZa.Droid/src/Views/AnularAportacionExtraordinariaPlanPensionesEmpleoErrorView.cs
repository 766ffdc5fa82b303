/*
 * Error screen whose code only hides the activity's shared toolbar while the screen is resumed and
 * shows it again once it stops; everything else comes from its layout.
 */
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true,
        popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    public class AnularAportacionExtraordinariaPlanPensionesEmpleoErrorView : BaseFragment<AnularAportacionExtraordinariaPlanPensionesEmpleoErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_anular_aportacion_extraordinaria_pension_error;

        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var parent = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar is looked up on the activity because it lives there rather than in this
            // fragment's inflated layout.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            return parent;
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
            // The toolbar is restored in OnStop rather than OnPause, so it stays hidden until the
            // fragment is no longer visible.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
