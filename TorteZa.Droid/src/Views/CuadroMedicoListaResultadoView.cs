/*
 * Hosts the medical-directory results screen in the main content container. On view creation it
 * binds its Centros property to the view model's Centros list. That property only stores the list;
 * nothing in this class draws it. The lifecycle overrides just call the base fragment.
 * EtFiltro_AfterTextChanged passes text to the view model's search command.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
	[MvxFragmentPresentation(
	typeof(MainViewModel),
	Resource.Id.contentMainView,
	addToBackStack: true,
	popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
	[Register("torteza.droid.views.CuadroMedicoListaResultadoView")]
	public class CuadroMedicoListaResultadoView : BaseFragment<CuadroMedicoListaResultadoViewModel>
	{
		protected override int FragmentId => Resource.Layout.fragment_cuadro_medico_resultadoview;
		private IList<CuadroMedicoResultadoListItemViewModel> _Centros;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = base.OnCreateView(inflater, container, savedInstanceState);

			// The binding targets this fragment itself, so Apply assigns the view model's current
			// list through the Centros setter.
			var set = this.CreateBindingSet<CuadroMedicoListaResultadoView, CuadroMedicoListaResultadoViewModel>();

			set.Bind(this)
				.For(v => v.Centros)
				.To(vm => vm.Centros);
			set.Apply();

			return view;
		}

		#region Eventos
		private void EtFiltro_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs e)
		{
			// The search text comes from sender.ToString(), not from the event arguments.
			ViewModel.BuscarCommand.Execute(sender.ToString());
		}
		#endregion

		#region Lifecycle Methods

		public override void OnResume()
		{
			base.OnResume();
		}

		public override void OnPause()
		{
			base.OnPause();
		}

		public override void OnStop()
		{
			base.OnStop();
		}
		#endregion

		#region Getters Setters

		/// <summary>
		/// Stores the value with no redraw or notification; it serves as the binding target for the
		/// view model's list.
		/// </summary>
		public IList<CuadroMedicoResultadoListItemViewModel> Centros
		{
			get { return _Centros; }
			set { _Centros = value; }
		}
		#endregion
	}
}
