/*
 * Fragment in MainViewModel's content frame that hides the activity's shared toolbar while resumed
 * and shows it again on pause. The toolbar reference is captured in OnCreateView, so both
 * lifecycle methods rely on that having run first.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Android.Runtime.Register("torteza.droid.views.BizumIDRegistroErrorView")]
    public class BizumIDRegistroErrorView : BaseFragment<BizumIDRegistroErrorViewModel>
    {
		private Toolbar toolbar;

		protected override int FragmentId => Resource.Layout.fragment_bizum_id_error_solicitud;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);
            
			/****************************** Views ******************************/
			toolbar = this.Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

			return view;
        }

		public override void OnResume()
		{
			base.OnResume();
            // Hidden only after base.OnResume, once the fragment is active again.
            toolbar.Visibility = ViewStates.Gone;
		}

		public override void OnPause()
		{
            // Restored before the base pause, so whichever screen follows finds the toolbar
            // visible.
            toolbar.Visibility = ViewStates.Visible;
			base.OnPause();
		}
	}
}
