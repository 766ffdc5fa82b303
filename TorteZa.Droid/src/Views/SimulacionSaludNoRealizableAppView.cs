/*
 * Health simulation screen backed by SimulacionSaludNoRealizableAppViewModel that hides the
 * activity's shared toolbar while it is on screen. The toolbar reference comes from the host
 * activity. It is hidden in OnResume and made visible again in OnStop, so the next screen starts
 * with the toolbar shown.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Target;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views
{
	[Register("torteza.droid.views.SimulacionSaludNoRealizableAppView")]
	[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
	public class SimulacionSaludNoRealizableAppView : BaseFragment<SimulacionSaludNoRealizableAppViewModel>
	{
		private View view;
		private Toolbar toolbar;
		protected override int FragmentId => Resource.Layout.view_simulacion_salud_no_realizable_app;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
            view = base.OnCreateView(inflater, container, savedInstanceState);
			toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
			return view;
		}

        public override void OnResume()
        {
            base.OnResume();
			// Repeated on every resume because each stop restores the toolbar.
			toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Done in OnStop, not OnPause, so a paused but still visible fragment keeps the
            // toolbar hidden.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
