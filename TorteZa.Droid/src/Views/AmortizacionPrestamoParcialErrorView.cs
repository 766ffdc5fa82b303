/*
 * Presents a fragment in the main content frame that shows a fixed layout and adds no handlers of
 * its own. Its one job beyond the base class is hiding the host activity's toolbar while resumed
 * and bringing it back once the fragment stops.
 */
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Views;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AmortizacionPrestamoParcialErrorView")]
    public class AmortizacionPrestamoParcialErrorView : BaseFragment<AmortizacionPrestamoParcialErrorViewModel>
    {
        private View view;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_amortizacion_prestamo_parcial_error;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar is looked up on the activity, so it outlives this fragment and must be
            // restored in OnStop.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The toolbar is hidden on every resume, because another screen may have shown it in
            // the meantime.
            toolbar.Visibility = Android.Views.ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }
        public override void OnStop()
        {
            base.OnStop();
            // The toolbar is restored in OnStop rather than OnPause, so it stays hidden while the
            // fragment is merely paused.
            toolbar.Visibility = Android.Views.ViewStates.Visible;
        }
    }
}
