/*
 * Preliminary-question screen of the health simulation that hides the activity's shared toolbar
 * while shown. The toolbar is found on the host activity in OnCreateView and hidden on each
 * resume. It is restored when the fragment stops, so other fragments presented in the same frame
 * see it again.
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
	[Register("torteza.droid.views.SimulacionSaludPreguntaPreviaView")]
	[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
	public class SimulacionSaludPreguntaPreviaView : BaseFragment<SimulacionSaludPreguntaPreviaViewModel>
	{
		private Toolbar toolbar;
		private View view;
		protected override int FragmentId => Resource.Layout.view_simulacion_salud_pregunta_previa;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
            view = base.OnCreateView(inflater, container, savedInstanceState);
			toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
			return view;
		}

		public override void OnResume()
		{
			base.OnResume();
			// Hidden on every resume because OnStop makes it visible each time the fragment leaves
			// the screen.
			toolbar.Visibility = ViewStates.Gone;
		}

		public override void OnPause()
		{
			base.OnPause();

		}

		public override void OnStop()
		{
			base.OnStop();
			// Restored after base.OnStop, which leaves the toolbar hidden for as long as the
			// fragment is only paused.
			toolbar.Visibility = ViewStates.Visible;
		}
	}
}
