/*
 * Confirmation screen whose code only hides the activity's shared toolbar while resumed and makes
 * it visible again when stopped.
 */
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true,
        popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    public class AportacionExtraordinariaPensionesConfirmacionView : BaseFragment<AportacionExtraordinariaPensionesConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_aportacion_extraordinaria_pension_confirmacion;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var parent = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar lives in the hosting activity, so this fragment borrows it and must hand
            // it back visible.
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
            // OnPause only forwards to the base; the toolbar is restored in OnStop instead.
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
