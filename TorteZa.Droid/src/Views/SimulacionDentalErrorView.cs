/*
 * Shows the dental simulation error screen in the main content frame. The activity's footer bar is
 * hidden whenever the fragment resumes and made visible again when it stops.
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
    [Register("torteza.droid.views.SimulacionDentalErrorView")]
    public class SimulacionDentalErrorView : BaseFragment<SimulacionDentalErrorViewModel>
    {
        private View view;
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.simulacion_dental_error_fragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // The lookup is done on the hosting activity because the footer bar is not part of
            // this fragment's layout.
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
            // The bar is restored here rather than in OnPause, so it stays hidden until the
            // fragment is no longer visible.
            toolbar.Visibility = ViewStates.Visible;
        }

    }
}
