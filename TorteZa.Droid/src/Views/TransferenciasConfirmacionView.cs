/*
 * Displays a transfer confirmation screen in the main activity's content frame. While the fragment
 * is resumed, the activity toolbar is hidden. OnCreateView stores the toolbar reference, OnResume
 * hides the toolbar through it, and OnStop shows the toolbar again. The OnPause override adds
 * nothing to the base behaviour.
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

/// <summary>
/// The host is the activity for MainViewModel and the container is content_frame; true puts each
/// display of this screen on the back stack.
/// </summary>
[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
[Register("torteza.droid.views.TransferenciasConfirmacionView")]
public class TransferenciasConfirmacionView : BaseFragment<TransferenciasConfirmacionViewModel>
{
	private View view;

	private Toolbar toolbar;

	protected override int FragmentId => 2131560789;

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
		// Visibility comes back here, after base.OnStop, so the next screen finds the shared
		// toolbar visible.
		toolbar.Visibility = ViewStates.Visible;
	}
}
