/*
 * Presents a confirmation step of the transfer flow in the main activity's content frame. It hides
 * the activity toolbar while the fragment is resumed and brings it back when the fragment stops.
 * The toolbar is looked up once per view creation, and the later lifecycle calls reuse that
 * reference.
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
[Register("torteza.droid.views.TransferenciasDejarPendienteConfirmacionView")]
public class TransferenciasDejarPendienteConfirmacionView : BaseFragment<TransferenciasDejarPendienteConfirmacionViewModel>
{
	private Toolbar toolbar;

	protected override int FragmentId => 2131560790;

	public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
	{
		View result = base.OnCreateView(inflater, container, savedInstanceState);
		// Searched on Activity because the toolbar lives in the host layout; a missing toolbar
		// would make OnResume throw.
		toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
		return result;
	}

	public override void OnResume()
	{
		base.OnResume();
		toolbar.Visibility = ViewStates.Gone;
	}

	/// <summary>
	/// Only defers to the base class; toolbar visibility is untouched until OnStop.
	/// </summary>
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
