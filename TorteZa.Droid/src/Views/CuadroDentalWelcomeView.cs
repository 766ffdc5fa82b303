/*
 * Shows the dental welcome screen as a fragment in the main view's content container and adds it
 * to the back stack. When its view is created, the fragment looks up the hosting activity's
 * toolbar. It hides that toolbar on every resume and shows it again on stop, so the toolbar is
 * hidden only while this screen is in the foreground.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
	[MvxFragmentPresentation(
		typeof(MainViewModel),
		Resource.Id.contentMainView,
		addToBackStack: true,
		popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
	[Register("torteza.droid.views.CuadroDentalWelcomeView")]
	public class CuadroDentalWelcomeView : BaseFragment<CuadroDentalWelcomeViewModel>
	{
		private Toolbar toolbar;
		private View view;
		protected override int FragmentId => Resource.Layout.fragment_cuadro_dental_welcomeview;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			view = base.OnCreateView(inflater, container, savedInstanceState);

			// The toolbar is part of the activity's layout, not this fragment's, so it is found
			// through Activity. OnResume and OnStop rely on this lookup having run first.
			toolbar = (Activity as Android.App.Activity).FindViewById<Toolbar>(Resource.Id.toolbar);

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

		public override void OnStop()
		{
			toolbar.Visibility = ViewStates.Visible;
			base.OnStop();
		}
	}
}
