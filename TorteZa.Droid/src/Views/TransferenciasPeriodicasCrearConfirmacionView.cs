/*
 * Shows the confirmation for a newly created periodic transfer and hides the activity toolbar
 * while the fragment is resumed. Tapping a layout shares a PDF whose path the view model holds.
 * The tap handler is attached in OnResume and detached in OnPause. It reads ViewModel.Filepath at
 * tap time, so the path may be filled in after the screen appears.
 */
using System;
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
[Register("torteza.droid.views.TransferenciasPeriodicasCrearConfirmacionView")]
public class TransferenciasPeriodicasCrearConfirmacionView : BaseFragment<TransferenciasPeriodicasCrearConfirmacionViewModel>
{
	private Toolbar toolbar;

	private LinearLayout llCompartirJustificante;

	protected override int FragmentId => 2131560822;

	public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
	{
		View result = base.OnCreateView(inflater, container, savedInstanceState);
		toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
		// Looked up in this fragment's own view, unlike the toolbar, which comes from the
		// activity.
		llCompartirJustificante = result.FindViewById<LinearLayout>(2131362867);
		return result;
	}

	public override void OnResume()
	{
		base.OnResume();
		toolbar.Visibility = ViewStates.Gone;
		// Paired with the removal in OnPause, so each resume adds exactly one handler; without
		// that pairing, repeated resumes would share the document several times per tap.
		llCompartirJustificante.Click += Bt_Compartir;
	}

	public override void OnPause()
	{
		llCompartirJustificante.Click -= Bt_Compartir;
		base.OnPause();
	}

	public override void OnStop()
	{
		base.OnStop();
		toolbar.Visibility = ViewStates.Visible;
	}

	private void Bt_Compartir(object sender, EventArgs e)
	{
		if (ViewModel.Filepath != null)
		{
			ShareHelper.SharePdfDocument(Context, ViewModel.Filepath.Replace("file://", ""));
		}
	}
}
