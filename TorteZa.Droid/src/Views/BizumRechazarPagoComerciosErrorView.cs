/*
 * Error screen of the BizumRechazarPagoComercios flow, placed in the main activity's navigation
 * host and added to the back stack, so back navigation returns to the previous screen.
 */
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.App;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
                activityHostViewModelType: typeof(MainViewModel),
                layoutId: Resource.Id.navHostFragment,
                addToBackStack: true)]
    public class BizumRechazarPagoComerciosErrorView : BaseFragment<BizumRechazarPagoComerciosErrorViewModel>
    {
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        protected override int FragmentId => Resource.Layout.view_bizum_rechazar_pago_comercios_error;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var ignore = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar lives in the activity, so it is hidden on resume and restored on pause.
            // A missing toolbar would throw in both.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            return ignore;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            toolbar.Visibility = ViewStates.Visible;
            base.OnPause();
        }
    }
}
