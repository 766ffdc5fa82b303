/*
 * Fragment in MainViewModel's content frame that displays the request error layout with the
 * toolbar hidden. OnCreateView captures the activity toolbar, and OnResume and OnPause hide and
 * restore it in pairs.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Android.Runtime.Register("torteza.droid.views.BizumQRSolicitudErrorView")]
    public class BizumQRSolicitudErrorView : BaseFragment<BizumQRSolicitudErrorViewModel>
    {
		private Toolbar toolbar;

		protected override int FragmentId => Resource.Layout.fragment_bizum_solictud_qr_error;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);
			// The toolbar belongs to the hosting activity, so it is found there rather than in
			// view.
			toolbar = this.Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
			return view;
        }

		public override void OnResume()
		{
			base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
		}

		public override void OnPause()
		{
            // Runs on every pause, so the hide in OnResume never outlives this screen.
            toolbar.Visibility = ViewStates.Visible;
			base.OnPause();
		}
	}
}
