/*
 * Shows the contract-signature timeout screen with the host activity's toolbar hidden. The toolbar
 * is fetched from the activity when the view is created, hidden on every resume and made visible
 * again on stop, so screens shown afterwards get it back.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views {
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true)]
    [Register("torteza.droid.views.ContratarPrestamoFirmaTimeoutView")]
    public class ContratarPrestamoFirmaTimeoutView : BaseFragment<ContratarPrestamoFirmaTimeoutViewModel> {
        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.cntpres_firma_timeout_fragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume() {
            base.OnResume();

            toolbar.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// OnPause only defers to the base fragment; the toolbar stays hidden until OnStop.
        /// </summary>
        public override void OnPause() {
            base.OnPause();
        }

        public override void OnStop() {
            base.OnStop();
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
