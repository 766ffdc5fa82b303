/*
 * Fragment in MainViewModel's content frame that shows the reject-operation confirmation layout
 * without the activity toolbar. OnCreateView stores the toolbar, OnResume hides it, and OnPause
 * makes it visible again.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Android.Runtime.Register("torteza.droid.views.BizumRechazarOperacionMovimientoConfirmacionView")]
    public class BizumRechazarOperacionMovimientoConfirmacionView : BaseFragment<BizumRechazarOperacionMovimientoConfirmacionViewModel>
	{
		private Toolbar toolbar;

		protected override int FragmentId => Resource.Layout.fragment_bizum_rechazar_operacion_movimiento_confirmacion;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);
			// Found through Activity, because the toolbar is outside this fragment's inflated
			// layout.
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
            // Restored before the base pause, so screens shown after this one keep their toolbar.
            toolbar.Visibility = ViewStates.Visible;
			base.OnPause();
		}
	}
}
