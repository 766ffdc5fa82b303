/*
 * Shows one step of the transfer flow inside the main activity's content frame, and hides the
 * activity's shared toolbar while this fragment is resumed. The toolbar is shown again once the
 * fragment stops. The toolbar reference is taken in OnCreateView, and OnResume and OnStop rely on
 * that lookup having already run.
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
/// MvvmCross places this fragment in content_frame of the activity shown for MainViewModel, and the
/// true argument adds the transaction to the back stack.
/// </summary>
[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
[Register("torteza.droid.views.TransferenciaPeriodicaDuplicidadView")]
public class TransferenciaPeriodicaDuplicidadView : BaseFragment<TransferenciaPeriodicaDuplicidadViewModel>
{
	private Toolbar toolbar;

	protected override int FragmentId => 2131560784;

	public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
	{
		View result = base.OnCreateView(inflater, container, savedInstanceState);
		// Found on the activity, not in this fragment's layout, so this is the toolbar shared by
		// every fragment in content_frame. The activity layout must contain it, because OnResume
		// and OnStop use it without a null check.
		toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
		return result;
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
		toolbar.Visibility = ViewStates.Visible;
	}
}
