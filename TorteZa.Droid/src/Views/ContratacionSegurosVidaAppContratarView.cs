/*
 * Life-insurance contract fragment with three collapsible sections (accounts, insurance data,
 * beneficiaries) whose expanded state is kept in the view model in both directions. From view
 * model to view, MvvmCross bindings set the three helper properties, which open or close the
 * matching section at once. From view to view model, each section's OnExpandedChanged event writes
 * the new state back. It also tints the add-beneficiary icon and label by whether the add command
 * can run, with all handlers attached in OnResume and detached in OnPause.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using TorteZa.Droid.Views;
using Java.Lang;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Binding.Target;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;
using System;

namespace TorteZa.Droid.Views
{
	[Register("torteza.droid.views.ContratacionSegurosVidaAppContratarView")]
	[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
	public class ContratacionSegurosVidaAppContratarView : BaseFragment<ContratacionSegurosVidaAppContratarViewModel>
	{
		private ExpandableLayout elCuentas;
		private ExpandableLayout elSeguro;
		private ExpandableLayout elBeneficiarios;
		private ImageView ivAnadir;
		private CustomTextView tvAnadir;
		/// <summary>
		/// Backing fields for the binding target properties, holding the last value pushed by the
		/// view model.
		/// </summary>
		private bool _cuentasExpandedHelper;
		private bool _beneficiariosExpandedHelper;
		private bool _datosSeguroExpandedHelper;
		protected override int FragmentId => Resource.Layout.view_contratacion_segurosvida_app_contratar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
            var view = base.OnCreateView(inflater, container, savedInstanceState);
			elSeguro = view.FindViewById<ExpandableLayout>(Resource.Id.elSeguro);
			elBeneficiarios = view.FindViewById<ExpandableLayout>(Resource.Id.elBeneficiarios);
			elCuentas = view.FindViewById<ExpandableLayout>(Resource.Id.elCuentas);
			ivAnadir = view.FindViewById<ImageView>(Resource.Id.ivAnadir);
			tvAnadir = view.FindViewById<CustomTextView>(Resource.Id.tvAnadir);

			// The layouts are looked up before the binding set is applied. Applying it can push
			// the view model's current values into the helper setters straight away, and those
			// setters act on the layouts.
			var set = this.CreateBindingSet<ContratacionSegurosVidaAppContratarView, ContratacionSegurosVidaAppContratarViewModel>();
			set.Bind(this).For(v => v.DatosSeguroExpandedHelper).To(vm => vm.DatosSeguroExpanded);
			set.Bind(this).For(v => v.BeneficiariosExpandedHelper).To(vm => vm.BeneficiariosExpanded);
			set.Bind(this).For(v => v.CuentasExpandedHelper).To(vm => vm.CuentasExpanded);
			set.Apply();

			return view;
		}

		public override void OnResume()
		{
			base.OnResume();
			elCuentas.OnExpandedChanged += Expandable_OnExpandedChanged;
			elBeneficiarios.OnExpandedChanged += Expandable_OnExpandedChanged;
			elSeguro.OnExpandedChanged += Expandable_OnExpandedChanged;
			ViewModel.AgregarBeneficiarioCommand.CanExecuteChanged += AgregarBeneficiarioCommand_CanExecuteChanged;
		}

		public override void OnPause()
		{
			elCuentas.OnExpandedChanged -= Expandable_OnExpandedChanged;
			elBeneficiarios.OnExpandedChanged -= Expandable_OnExpandedChanged;
			elSeguro.OnExpandedChanged -= Expandable_OnExpandedChanged;
			ViewModel.AgregarBeneficiarioCommand.CanExecuteChanged -= AgregarBeneficiarioCommand_CanExecuteChanged;
			base.OnPause();
		}

        /// <summary>
        /// Runs whenever the command reports that its ability to execute may have changed. The
        /// colour blue_pink is used when it can run and dimm_bank when it cannot, applied to both
        /// icon and label so they stay matched.
        /// </summary>
        private void AgregarBeneficiarioCommand_CanExecuteChanged(object sender, System.EventArgs e)
        {
			if (ViewModel.AgregarBeneficiarioCommand.CanExecute())
			{
				ivAnadir.SetColorFilter(Resources.GetColor(Resource.Color.blue_pink));
				tvAnadir.SetTextColor(Resources.GetColor(Resource.Color.blue_pink));
			}
			else
			{
				ivAnadir.SetColorFilter(Resources.GetColor(Resource.Color.dimm_bank));
				tvAnadir.SetTextColor(Resources.GetColor(Resource.Color.dimm_bank));
			}
		}

		/// <summary>
		/// One handler serves all three sections. The sender is compared by reference to choose
		/// which view model property to update, and a sender matching none of them is ignored.
		/// </summary>
		private void Expandable_OnExpandedChanged(object sender, bool e)
		{
			if(sender == elCuentas)
            {
				ViewModel.CuentasExpanded = e;
			}
			else if(sender == elSeguro)
            {
				ViewModel.DatosSeguroExpanded = e;
			} 
			else if (sender == elBeneficiarios)
			{
				ViewModel.BeneficiariosExpanded = e;
			}
		}

		/// <summary>
		/// Binding target for CuentasExpanded. Setting it stores the value and calls ShowNow or
		/// HideNow on the accounts section. The null-conditional call means a value arriving before
		/// the layout is found is stored without touching the section.
		/// </summary>
		public bool CuentasExpandedHelper
		{
			get { return this._cuentasExpandedHelper; }
			set
			{
				this._cuentasExpandedHelper = value;
				if (CuentasExpandedHelper)
				{
					elCuentas?.ShowNow();
				}
				else
				{
					elCuentas?.HideNow();
				}
			}
		}

		/// <summary>
		/// Same pattern for the beneficiaries section, bound to BeneficiariosExpanded.
		/// </summary>
		public bool BeneficiariosExpandedHelper
		{
			get { return this._beneficiariosExpandedHelper; }
			set
			{
				this._beneficiariosExpandedHelper = value;
				if (BeneficiariosExpandedHelper)
				{
					elBeneficiarios?.ShowNow();
				}
				else
				{
					elBeneficiarios?.HideNow();
				}
			}
		}

		/// <summary>
		/// Same pattern for the insurance data section, bound to DatosSeguroExpanded.
		/// </summary>
		public bool DatosSeguroExpandedHelper
		{
			get { return this._datosSeguroExpandedHelper; }
			set
			{
				this._datosSeguroExpandedHelper = value;
				if (DatosSeguroExpandedHelper)
				{
					elSeguro?.ShowNow();
				}
				else
				{
					elSeguro?.HideNow();
				}
			}
		}
	}
}
