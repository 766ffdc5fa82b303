/*
 * Shows this confirmation as a fragment in MainViewModel's content frame, added to the back stack,
 * and hides the activity's bottom bar while it is visible. The bar is found once in OnCreateView,
 * hidden on each resume and shown again on stop, so a pause alone leaves it hidden.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
	[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
	public class ConsultarCertificadoCuentaConfirmacionView : BaseFragment<ConsultarCertificadoCuentaConfirmacionViewModel>
	{
		protected override int FragmentId => Resource.Layout.consultarcertificadocuenta_confirmacion;

		Toolbar toolbar;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var ret = base.OnCreateView(inflater, container, savedInstanceState);
			// Searched through the activity window, not the fragment's own inflated view.
			toolbar = Activity.FindViewById<Toolbar>(Resource.Id.bottombar);
			return ret;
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
}
