/*
 * Confirmation screen of the Bizum alta flow, shown in the main activity's navigation host and
 * added to the back stack. The activity toolbar is hidden on resume and restored only on stop, so
 * it stays hidden while the screen is merely paused.
 */
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.App;
using TorteZa.Droid.Views;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
                activityHostViewModelType: typeof(MainViewModel),
                layoutId: Resource.Id.navHostFragment,
                addToBackStack: true)]
    public class BizumAltaConfirmacionView : BaseFragment<BizumAltaConfirmacionViewModel>
    {
        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.view_bizum_alta_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var ignore = base.OnCreateView(inflater, container, savedInstanceState);
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            return ignore;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Leaves the toolbar hidden; it is shown again only in OnStop.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // The toolbar belongs to the activity, so without this it would stay hidden for the
            // screens that follow.
            toolbar.Visibility = ViewStates.Visible;
        }

    }
}
