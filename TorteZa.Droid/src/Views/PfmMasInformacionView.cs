/*
 * Shows the more-information screen, which replaces the activity toolbar with the screen's own
 * header container while resumed. Both views are found in OnCreateView: the toolbar from the
 * hosting activity and the container from this fragment's layout.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views." + nameof(PfmMasInformacionView))]
    public class PfmMasInformacionView : BaseFragment<PfmMasInformacionViewModel>
    {
        private Toolbar toolbar;
        private View toolbarContainer;

        protected override int FragmentId => Resource.Layout.pfm_mas_informacion_layout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            //Como esta pantalla se comparte entre albaranes y pfm navego en otro de los controles
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.ibfa_activity_container_toolbar);
            // The header container id is the same one the transaction detail screen uses, so both
            // screens locate their header the same way.
            toolbarContainer = view.FindViewById<View>(Resource.Id.pfm_detalle_transaction_detail_container);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The activity toolbar is shown again on pause.
            toolbar.Visibility = ViewStates.Gone;
            toolbarContainer.Visibility = ViewStates.Visible;
        }

        public override void OnPause()
        {
            base.OnPause();
            // Restoring in OnPause means the toolbar comes back as soon as the screen leaves the
            // foreground, not only when it stops.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
