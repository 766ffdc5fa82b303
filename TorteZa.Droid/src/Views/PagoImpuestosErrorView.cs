/*
 * Shows the tax payment error screen as a fragment in the main view model's fragment container.
 * The host activity's toolbar is hidden while this screen is resumed and shown again when it
 * stops.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// addToBackStack lets Back return to the screen that presented this one.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, addToBackStack: true)]
    [Register("torteza.droid.views.PagoImpuestosErrorView")]
    public class PagoImpuestosErrorView : BaseFragment<PagoImpuestosErrorViewModel>
    {
        /// <summary>
        /// Set in OnCreateView and used unchecked in OnResume and OnStop, so the host activity's
        /// layout must contain a toolbar with this id.
        /// </summary>
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.PagoImpuestosErrorView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar comes from the host activity because this fragment's layout has none.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The toolbar is hidden on resume and restored on stop, not on pause.
            toolbar.Visibility = Android.Views.ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            toolbar.Visibility = Android.Views.ViewStates.Visible;
        }
    }
}
