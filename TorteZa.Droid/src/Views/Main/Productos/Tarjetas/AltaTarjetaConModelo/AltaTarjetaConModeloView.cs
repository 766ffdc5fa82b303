/*
 * Shows the AltaTarjetaConModeloViewModel data form with two collapsible sections and keeps their
 * expanded state in two-way sync with the view model. Bindings set up in OnCreateView push
 * TarjetaExpanded and DireccionEnvioExpanded into the helper properties, whose setters open or
 * close each section at once. While the fragment is resumed, user toggles raise OnExpandedChanged,
 * and Expandable_OnExpandedChanged writes the new state back to the matching view model property.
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
	[Register("torteza.droid.views.AltaTarjetaConModeloView")]
	public class AltaTarjetaConModeloView : BaseFragment<AltaTarjetaConModeloViewModel>
	{
		private View view;
		private ExpandableLayout elTarjeta, elDireccionEnvio;

		private bool _tarjetaExpandedHelper;

		/// <summary>
		/// Binding target for TarjetaExpanded. If elTarjeta has not been found yet, the
		/// null-conditional calls make the setter only store the value.
		/// </summary>
		public bool TarjetaExpandedHelper
		{
			get => _tarjetaExpandedHelper;
			set
			{
				_tarjetaExpandedHelper = value;
				if (TarjetaExpandedHelper)
				{
					elTarjeta?.ShowNow();
				}
				else
				{
					elTarjeta?.HideNow();
				}
			}
		}

		private bool _direccionEnvioExpandedHelper;

		public bool DireccionEnvioExpandedHelper
		{
			get => _direccionEnvioExpandedHelper;
			set
			{
				_direccionEnvioExpandedHelper = value;
				if (DireccionEnvioExpandedHelper)
				{
					elDireccionEnvio?.ShowNow();
				}
				else
				{
					elDireccionEnvio?.HideNow();
				}

			}
		}

		protected override int FragmentId => Resource.Layout.tarjeta_contratacion_alta_con_modelo_datos;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);

			elTarjeta = view.FindViewById<ExpandableLayout>(Resource.Id.el_tarjeta);
			elDireccionEnvio = view.FindViewById<ExpandableLayout>(Resource.Id.el_direccionEnvio);

			// The sections are looked up before Apply, because applying the set can push the
			// current view model values into the helper setters straight away.
			var set = this.CreateBindingSet<AltaTarjetaConModeloView, AltaTarjetaConModeloViewModel>();
			set.Bind(this).For(v => v.TarjetaExpandedHelper).To(vm => vm.TarjetaExpanded);
			set.Bind(this).For(v => v.DireccionEnvioExpandedHelper).To(vm => vm.DireccionEnvioExpanded);
			set.Apply();

			return view;
		}

		public override void OnResume()
		{
			base.OnResume();

			elTarjeta.OnExpandedChanged += Expandable_OnExpandedChanged;
			elDireccionEnvio.OnExpandedChanged += Expandable_OnExpandedChanged;
		}

		public override void OnPause()
		{
			base.OnPause();
			elTarjeta.OnExpandedChanged -= Expandable_OnExpandedChanged;
			elDireccionEnvio.OnExpandedChanged -= Expandable_OnExpandedChanged;

		}

		private void Expandable_OnExpandedChanged(object sender, bool e)
		{
			// The sender is compared by reference to tell the two sections apart, since both share
			// this one handler.
			if (sender == elTarjeta)
				ViewModel.TarjetaExpanded = e;
			else if (sender == elDireccionEnvio)
				ViewModel.DireccionEnvioExpanded = e;
		}
	}
}
