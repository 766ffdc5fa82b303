/*
 * Error screen of the health simulation, shown without the activity's shared toolbar. The toolbar
 * is taken from the host activity when the view is created and hidden each time the fragment
 * resumes. It is shown again in OnStop, so screens presented afterwards find it visible.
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
	[Register("torteza.droid.views.SimulacionSaludErrorView")]
	[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
	public class SimulacionSaludErrorView : BaseFragment<SimulacionSaludErrorViewModel>
	{
		private View view;
		private Toolbar toolbar;
		protected override int FragmentId => Resource.Layout.view_simulacion_salud_error;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
            view = base.OnCreateView(inflater, container, savedInstanceState);
			toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
			return view;
		}

        public override void OnResume()
        {
            base.OnResume();
			// Hidden on every resume, not only on creation, because OnStop makes it visible again
			// whenever the fragment leaves the screen.
			toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();

        }

        public override void OnStop()
        {
            base.OnStop();
            // Restored in OnStop rather than OnPause, so it stays hidden while the fragment is
            // only paused and may still be visible.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
