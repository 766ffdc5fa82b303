/*
 * Shows one screen of the transfer flow in the main activity's content frame. It hides the
 * activity toolbar each time the fragment resumes and shows it again when the fragment stops,
 * using a reference looked up once in OnCreateView.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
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

namespace TorteZa.Droid.Views;

[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
[Register("torteza.droid.views.TransferenciaVerificacionTitularView")]
public class TransferenciaVerificacionTitularView : BaseFragment<TransferenciaVerificacionTitularViewModel>
{
	/// <summary>
	/// Null until OnCreateView runs; Android creates a fragment's view before resuming it, so the
	/// reference is set when OnResume first hides the toolbar.
	/// </summary>
	private Toolbar toolbar;

	protected override int FragmentId => 2131560880;

	public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
	{
		View result = base.OnCreateView(inflater, container, savedInstanceState);
		toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
		return result;
	}

	public override void OnResume()
	{
		base.OnResume();
		toolbar.Visibility = ViewStates.Gone;
	}

	/// <summary>
	/// The toolbar is left hidden here; it reappears only in OnStop, so a paused fragment that is
	/// still visible keeps it hidden.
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
