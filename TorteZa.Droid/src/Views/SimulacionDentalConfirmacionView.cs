/*
 * Shows the dental simulation confirmation in the main content frame. It hides the activity's
 * footer bar on each resume and shows it again only in OnStop.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame_main,
        true)]
    [Register("torteza.droid.views.SimulacionDentalConfirmacionView")]
    public class SimulacionDentalConfirmacionView : BaseFragment<SimulacionDentalConfirmacionViewModel>
    {
        private View view;
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.simulacion_dental_confirmacion_fragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // The footer bar lives on the activity, so it is found there and reused by OnResume
            // and OnStop.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.footer_bar);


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
            // The bar is restored on stop, not on pause, so it stays hidden while this fragment is
            // still visible but paused.
            toolbar.Visibility = ViewStates.Visible;

        }

    }
}
