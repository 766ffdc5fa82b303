/*
 * Shows a transfer error screen inside the main activity's content frame, with the activity
 * toolbar hidden while the fragment is resumed. OnCreateView saves the inflated view and the
 * toolbar. OnResume hides the toolbar and OnStop shows it again, so the toolbar is visible once
 * this screen is no longer on screen.
 */
using System.Diagnostics;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Attributes;
using MvvmCross.ViewModels;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views;

[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
[Register("torteza.droid.views.TransferenciasErrorView")]
public class TransferenciasErrorView : BaseFragment<TransferenciasErrorViewModel>
{
	private View view;

	/// <summary>
	/// Shared with the host activity and every sibling fragment, so the visibility changed here
	/// must be restored in OnStop.
	/// </summary>
	private Toolbar toolbar;

	protected override int FragmentId => 2131560795;

	public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
	{
		view = base.OnCreateView(inflater, container, savedInstanceState);
		toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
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
		base.OnStop();
		// Made visible after the base stop handling, leaving the toolbar shown for the screen that
		// follows.
		toolbar.Visibility = ViewStates.Visible;
	}
}
