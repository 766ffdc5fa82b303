/*
 * Shows the appointment confirmation layout as a fragment in the main content frame, and hides the
 * host activity's shared toolbar while that layout is on screen. OnCreateView looks up the
 * toolbar, each OnResume hides it and OnStop makes it visible again, so OnCreateView must run
 * before OnResume to set the field.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views.Main.Muro
{
	/// <summary>
	/// Registered and bound to the appointment confirmation view model and layout despite the class
	/// name.
	/// </summary>
	[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
	[Register("torteza.droid.views.MiGestorCitasConfirmacionView")]
	public class ApagarEncenderTarjetaConfirmacionView : BaseFragment<MiGestorCitasConfirmacionViewModel>
	{
		/// <summary>
		/// The toolbar belongs to the activity rather than to this fragment's layout, so changing
		/// it affects every screen shown in the frame.
		/// </summary>
		AndroidX.AppCompat.Widget.Toolbar toolbar;

		protected override int FragmentId => Resource.Layout.mi_gestor_citas_confirmacion;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);

			toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar1);

			return view;
		}

		public override void OnResume()
		{
			base.OnResume();
			
			// Hidden while shown; OnStop restores it for the screens that follow.
			toolbar.Visibility = ViewStates.Gone;
		}

		public override void OnPause()
		{
			base.OnPause();
		}

		public override void OnStop()
		{

			base.OnStop();

			toolbar.Visibility = ViewStates.Visible;
		}
	}
}
