/*
 * Shows the welcome screen of the dental simulation in the main content frame. Each resume hides
 * the activity's footer bar, and each stop shows it again.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame_main,
        true)]
    [Register("torteza.droid.views.SimulacionDentalWelcomeView")]
    public class SimulacionDentalWelcomeView : BaseFragment<SimulacionDentalWelcomeViewModel>
    {
        private Toolbar toolbar;
        private View view;

        protected override int FragmentId => Resource.Layout.simulacion_dental_welcome_fragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar belongs to the activity and must be found here before OnResume uses it.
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
            // OnPause leaves the bar hidden; only stopping the fragment brings it back.
            toolbar.Visibility = ViewStates.Visible;

        }

    }
}
