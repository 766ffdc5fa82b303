/*
 * Lists account certificates and keeps two collapsible sections in step with the view model.
 * OnCreateView finds the views and binds CuentasExpanded and CertificadoExpanded to helper
 * properties whose setters open or close each section. While the fragment is resumed, user toggles
 * are written back to the view model, and each change to Certificados rebuilds the recycler's
 * items as one flat list in which each group's key comes before its entries.
 */
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.Platforms.Android.Views;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace TorteZa.Droid.Views
{
	[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
	public class ConsultarCertificadoCuentaView : BaseFragment<ConsultarCertificadoCuentaViewModel>
	{
		protected override int FragmentId => Resource.Layout.consultarcertificadocuenta;

		ExpandableLayout elCuentas;
		ExpandableLayout elCertificado;
		MvxRecyclerView rvCertificados;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var ret = base.OnCreateView(inflater, container, savedInstanceState);

			elCuentas = ret.FindViewById<ExpandableLayout>(Resource.Id.expandableCuentas);
			elCertificado = ret.FindViewById<ExpandableLayout>(Resource.Id.expandableCertificado);
			rvCertificados = ret.FindViewById<MvxRecyclerView>(Resource.Id.recyclerViewCertificados);

			var set = this.CreateBindingSet<ConsultarCertificadoCuentaView, ConsultarCertificadoCuentaViewModel>();
			// Each view-model flag lands in a helper property, and that property's setter calls
			// ShowNow or HideNow on the matching section.
			set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentasExpanded);
			set.Bind(this).For(v => v.CertificadoExpandedHelper).To(vm => vm.CertificadoExpanded);
			set.Apply();

			return ret;
		}

		public override void OnResume()
		{
			base.OnResume();

			// Attached here and detached in OnPause, so section toggles and view-model changes are
			// only handled while the fragment is resumed.
			elCuentas.OnExpandedChanged += Expandable_OnExpandedChanged;
			elCertificado.OnExpandedChanged += Expandable_OnExpandedChanged;
			ViewModel.PropertyChanged += ViewModel_PropertyChanged;

			// Fills the list on resume as well, because Certificados may have been set while no
			// PropertyChanged handler was attached.
			if (ViewModel?.Certificados != null)
			{
				SetDataInListView();
			}
		}

		public override void OnPause()
		{
			elCuentas.OnExpandedChanged -= Expandable_OnExpandedChanged;
			elCertificado.OnExpandedChanged -= Expandable_OnExpandedChanged;
			ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
			base.OnPause();
		}

		private void Expandable_OnExpandedChanged(object sender, bool e)
		{
			// The sender tells which section was toggled, and its new state goes to the matching
			// view-model flag. Events from any other sender are ignored.
			if (sender == elCuentas)
				ViewModel.CuentasExpanded = e;
			else if (sender == elCertificado)
				ViewModel.CertificadoExpanded = e;
		}

		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(ConsultarCertificadoCuentaViewModel.Certificados))
			{
				SetDataInListView();
			}
		}

		private void SetDataInListView()
		{
			// A null or empty Certificados clears the adapter, so rows from an earlier list do not
			// remain.
			if (ViewModel.Certificados != null && ViewModel.Certificados.Any())
			{
				var items = GetFlattenedListCertificados(ViewModel.Certificados);
				rvCertificados.ItemsSource = items;
			}
			else
				rvCertificados.ItemsSource = null;
		}

		/// <summary>
		/// Example: groups A {x, y} and B {z} flatten to [A, x, y, B, z]. String keys then get
		/// header rows from CertificadosTemplateSelector. A null argument yields an empty list.
		/// </summary>
		public List<object> GetFlattenedListCertificados(IList<CertificadoCuentaGroup> certificados)
		{
			var res = new List<object>();

			if (certificados == null)
				return res;

			foreach (var c in certificados)
			{
				res.Add(c.Key);
				res.AddRange(c);
			}

			return res;
		}

		bool _cuentasExpandedHelper;
		public bool CuentasExpandedHelper
		{
			get => _cuentasExpandedHelper;
			set
			{
				_cuentasExpandedHelper = value;
				// The value is stored even when elCuentas is null. In that case no section
				// changes.
				if (CuentasExpandedHelper)
					elCuentas?.ShowNow();
				else
					elCuentas?.HideNow();
			}
		}

		bool _certificadoExpandedHelper;
		public bool CertificadoExpandedHelper
		{
			get => _certificadoExpandedHelper;
			set
			{
				_certificadoExpandedHelper = value;
				// Same pattern as CuentasExpandedHelper: the field is stored first, then the
				// certificate section is opened or closed if it exists.
				if (CertificadoExpandedHelper)
					elCertificado?.ShowNow();
				else
					elCertificado?.HideNow();
			}
		}
	}
}
