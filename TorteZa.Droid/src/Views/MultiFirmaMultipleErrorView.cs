/*
 * Full-screen fragment for MultiFirmaMultipleErrorViewModel, placed in MainViewModel's content
 * frame and added to the back stack, that hides the host activity's toolbar while shown. It looks
 * up the toolbar once when the view is created, hides it on every resume and shows it again on
 * stop. Both of those steps use the field that OnCreateView fills.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using Microsoft.Maui.Devices;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views;

[MvxFragmentPresentation(
	typeof(MainViewModel),
	Resource.Id.content_frame,
	true)]
public class MultiFirmaMultipleErrorView : BaseFragment<MultiFirmaMultipleErrorViewModel>
{
	private Toolbar toolbar;

	protected override int FragmentId => Resource.Layout.fragment_multifirma_multiple_error;

	public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
	{
		// Recuperamos la toolbar de la actividad
		var view = base.OnCreateView(inflater, container, savedInstanceState);
		this.toolbar = this.Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

		return view;
	}

	public override void OnResume()
	{
		base.OnResume();

		// Hiding in OnResume rather than once at creation means the toolbar is hidden again each
		// time the fragment comes back to the foreground after OnStop has made it visible.
		this.toolbar.Visibility = ViewStates.Gone; // desativamos la Toolbar de la actividad
	}

	public override void OnPause()
	{
		base.OnPause();
	}

	public override void OnStop()
	{
		base.OnStop();
		this.toolbar.Visibility = ViewStates.Visible; // activamos la Toolbar de la actividad
	}
}
