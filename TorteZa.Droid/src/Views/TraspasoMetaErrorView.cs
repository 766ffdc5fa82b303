/*
 * Shows the error result of a transfer to a goal inside the main screen's content frame. The
 * activity's toolbar is captured in OnCreateView, hidden in OnResume and made visible again in
 * OnStop, so it returns once the fragment is no longer shown.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// MvvmCross places this fragment in content_frame of the MainViewModel host and adds it to the
    /// back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.TraspasoMetaErrorView")]
    public class TraspasoMetaErrorView : BaseFragment<TraspasoMetaErrorViewModel>
    {

        private Toolbar toolbar;
        protected override int FragmentId => Resource.Layout.fragment_traspaso_error;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar is looked up in the host activity, so that activity must contain a view
            // with this id before the fragment resumes.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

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

        /// <summary>
        /// Visibility is restored on stop rather than on pause, so the toolbar stays hidden while
        /// the fragment is only partly covered.
        /// </summary>
        public override void OnStop()
        {
            base.OnStop();
            toolbar.Visibility = ViewStates.Visible;
        }
    }


}
