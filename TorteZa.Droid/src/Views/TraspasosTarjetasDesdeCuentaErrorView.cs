/*
 * Fragment that only inflates its layout and hides the host activity's toolbar while shown.
 * OnCreateView fetches the toolbar from the Activity. OnResume sets it to Gone and OnStop sets it
 * back to Visible. OnPause adds nothing to the base class.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasosTarjetasDesdeCuentaErrorView")]
    public class TraspasosTarjetasDesdeCuentaErrorView : BaseFragment<TraspasosTarjetasDesdeCuentaErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.TraspasosTarjetasDesdeCuentaErrorView;
        private Toolbar toolbar;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The toolbar is hidden after base.OnResume, and because it is the activity's, it
            // stays hidden for the whole activity until this fragment stops.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
