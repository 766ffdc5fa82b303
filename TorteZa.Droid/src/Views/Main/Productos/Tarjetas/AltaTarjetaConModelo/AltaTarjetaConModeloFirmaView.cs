/*
 * Shows the AltaTarjetaConModeloFirmaViewModel screen in the main content frame from the
 * tarjeta_contratacion_alta_con_modelo_firma layout. Its lifecycle overrides only call the base
 * fragment and add no behaviour of their own.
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
	[Register("torteza.droid.views.AltaTarjetaConModeloFirmaView")]
	public class AltaTarjetaConModeloFirmaView : BaseFragment<AltaTarjetaConModeloFirmaViewModel>
	{
		protected override int FragmentId => Resource.Layout.tarjeta_contratacion_alta_con_modelo_firma;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);
			
			return view;
		}
		
		public override void OnResume()
		{
			base.OnResume();
		}

		public override void OnPause()
		{
			base.OnPause();
		}
	}
}
