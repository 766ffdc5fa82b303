/*
 * Shows the AltaTarjetaConModeloErrorViewModel screen in the main content frame from the
 * tarjeta_contratacion_alta_con_modelo_error layout. The activity's toolbar is found in
 * OnCreateView, hidden in OnResume and shown again in OnStop. It stays hidden across a pause that
 * does not stop the fragment.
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
using TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModelo;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views.Main.Productos.Tarjetas.AltaTarjetaConModelo
{
	[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
	[Register("torteza.droid.views.AltaTarjetaConModeloErrorView")]
	public class AltaTarjetaConModeloErrorView : BaseFragment<AltaTarjetaConModeloErrorViewModel>
	{
		private AndroidX.AppCompat.Widget.Toolbar toolbar;

		protected override int FragmentId => Resource.Layout.tarjeta_contratacion_alta_con_modelo_error;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);

			// Looked up through Activity because the toolbar is outside this fragment's layout.
			// OnResume and OnStop both depend on it.
			toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar1);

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

			toolbar.Visibility = ViewStates.Visible;
		}
	}
}
