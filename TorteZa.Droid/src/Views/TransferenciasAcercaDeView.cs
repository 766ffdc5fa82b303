/*
 * Displays a transfers screen in the main activity's content frame with the activity toolbar
 * hidden. OnCreateView keeps the inflated root and looks up the toolbar, OnResume hides the
 * toolbar, and OnStop makes it visible again for whatever screen comes next.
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
[Register("torteza.droid.views.TransferenciasAcercaDeView")]
public class TransferenciasAcercaDeView : BaseFragment<TransferenciasAcercaDeViewModel>
{
	private View view;

	private Toolbar toolbar;

	protected override int FragmentId => 2131560786;

	public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
	{
		view = base.OnCreateView(inflater, container, savedInstanceState);
		// The toolbar belongs to the host activity, so hiding it here affects the whole activity
		// until OnStop restores it.
		toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
		return view;
	}

	public override void OnResume()
	{
		base.OnResume();
		// Runs on every resume, not once, because OnStop restores visibility each time the
		// fragment leaves the screen.
		toolbar.Visibility = ViewStates.Gone;
	}

	public override void OnStop()
	{
		base.OnStop();
		// Restored in OnStop rather than OnPause, so the toolbar stays hidden for as long as the
		// fragment remains visible.
		toolbar.Visibility = ViewStates.Visible;
	}
}
