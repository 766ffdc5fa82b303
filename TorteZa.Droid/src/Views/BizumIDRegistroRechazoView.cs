/*
 * Fragment in MainViewModel's content frame that hides the activity's shared toolbar between
 * resume and pause. OnCreateView captures the toolbar from the activity, and OnResume and OnPause
 * toggle its visibility.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Android.Runtime.Register("torteza.droid.views.BizumIDRegistroRechazoView")]
    public class BizumIDRegistroRechazoView : BaseFragment<BizumIDRegistroRechazoViewModel>
    {
		private Toolbar toolbar;

		protected override int FragmentId => Resource.Layout.fragment_bizum_id_rechazo_solicitud;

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
            // Hidden on every resume, because OnPause makes the toolbar visible again each time
            // the fragment leaves the foreground.
            toolbar.Visibility = ViewStates.Gone;
		}

		public override void OnPause()
		{
            // Restored before base.OnPause, so the next screen sees the toolbar.
            toolbar.Visibility = ViewStates.Visible;
			base.OnPause();
		}
	}
}
