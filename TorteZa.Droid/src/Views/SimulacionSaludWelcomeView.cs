/*
 * Welcome screen of the health simulation that hides the activity's shared toolbar while it is
 * displayed. The toolbar is looked up on the host activity when the view is created. It is hidden
 * in OnResume and shown again in OnStop, so screens that follow in the same frame have it visible.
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
	[Register("torteza.droid.views.SimulacionSaludWelcomeView")]
	[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
	public class SimulacionSaludWelcomeView : BaseFragment<SimulacionSaludWelcomeViewModel>
	{
		private View view;
		private Toolbar toolbar;
		protected override int FragmentId => Resource.Layout.view_simulacion_salud_welcome;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
            view = base.OnCreateView(inflater, container, savedInstanceState);
			toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
			return view;
		}

        public override void OnResume()
        {
            base.OnResume();
			// Hidden on each resume, since every stop puts the toolbar back.
			toolbar.Visibility = ViewStates.Gone;
		}

        public override void OnPause()
        {
            base.OnPause();

        }

        public override void OnStop()
        {
            base.OnStop();
            // Restored in OnStop rather than OnPause, so the toolbar stays hidden while the
            // fragment is only paused.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}
