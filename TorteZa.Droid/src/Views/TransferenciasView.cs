/*
 * Drives the main transfer form, made of four ExpandableLayout sections: elOrigen, elDestino,
 * elImporte and elTipoTransferencia. Their expanded state is kept in step with the view model in
 * both directions. View-model flags reach the sections through one-way bindings onto helper
 * properties that call ShowNow or HideNow. User toggles come back through OnExpandedChanged
 * events, which call the view model's Set methods. Another binding disables ivClose, a view inside
 * the activity toolbar, while IsBusyVerificacionVop is true. The event handlers are attached in
 * OnResume and removed in OnPause, so toggles made while the fragment is paused are not reported.
 */
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Runtime.Versioning;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using Java.Interop;
using MvvmCross;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace TorteZa.Droid.Views
{
	[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
	[Register("torteza.droid.views.TransferenciasView")]
	public class TransferenciasView : BaseFragment<TransferenciasViewModel>
	{
		private ExpandableLayout elOrigen;

		private ExpandableLayout elDestino;

		private ExpandableLayout elImporte;

		private ExpandableLayout elTipoTransferencia;

		private Toolbar toolbar;

		private CustomTextView ivClose;

		/// <summary>
		/// Expandable_OnExpandedChanged never writes these flags; they change only when a binding
		/// sets the matching helper property.
		/// </summary>
		private bool _DestinoExpandedHelper;

		private bool _OrigenExpandedHelper;

		private bool _ImporteExpandedHelper;

		private bool _TipoTransferenciaExpandedHelper;

		private bool _IsBusyVerificacionVop;

		protected override int FragmentId => 2131560797;

		/// <summary>
		/// The null-conditional calls turn a value set before the layout is found into a UI no-op,
		/// while the flag itself is still stored.
		/// </summary>
		public bool DestinoExpandedHelper
		{
			get
			{
				return _DestinoExpandedHelper;
			}
			set
			{
				_DestinoExpandedHelper = value;
				if (_DestinoExpandedHelper)
				{
					elDestino?.ShowNow();
				}
				else
				{
					elDestino?.HideNow();
				}
			}
		}

		/// <summary>
		/// Bound to the view model's CuentaExpanded, while user toggles of elOrigen go back through
		/// SetOrigenExpanded.
		/// </summary>
		public bool OrigenExpandedHelper
		{
			get
			{
				return _OrigenExpandedHelper;
			}
			set
			{
				_OrigenExpandedHelper = value;
				if (_OrigenExpandedHelper)
				{
					elOrigen?.ShowNow();
				}
				else
				{
					elOrigen?.HideNow();
				}
			}
		}

		public bool ImporteExpandedHelper
		{
			get
			{
				return _ImporteExpandedHelper;
			}
			set
			{
				_ImporteExpandedHelper = value;
				if (_ImporteExpandedHelper)
				{
					elImporte?.ShowNow();
				}
				else
				{
					elImporte?.HideNow();
				}
			}
		}

		public bool TipoTransferenciaExpandedHelper
		{
			get
			{
				return _TipoTransferenciaExpandedHelper;
			}
			set
			{
				_TipoTransferenciaExpandedHelper = value;
				if (_TipoTransferenciaExpandedHelper)
				{
					elTipoTransferencia?.ShowNow();
				}
				else
				{
					elTipoTransferencia?.HideNow();
				}
			}
		}

		/// <summary>
		/// True disables ivClose and false enables it again. Unlike the section layouts, ivClose
		/// has no null check, so it must be found before set.Apply(), and the activity toolbar must
		/// contain that child view.
		/// </summary>
		public bool IsBusyVerificacionVop
		{
			get
			{
				return _IsBusyVerificacionVop;
			}
			set
			{
				_IsBusyVerificacionVop = value;
				if (value)
				{
					ivClose.Enabled = false;
				}
				else
				{
					ivClose.Enabled = true;
				}
			}
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = base.OnCreateView(inflater, container, savedInstanceState);
			elOrigen = view.FindViewById<ExpandableLayout>(2131362427);
			elDestino = view.FindViewById<ExpandableLayout>(2131362402);
			elImporte = view.FindViewById<ExpandableLayout>(2131362412);
			elTipoTransferencia = view.FindViewById<ExpandableLayout>(2131362456);
			toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
			// Searched inside the activity toolbar, not in this fragment's layout, so the toolbar
			// lookup on the line above must succeed first.
			ivClose = toolbar.FindViewById<CustomTextView>(2131363642);
			MvxFluentBindingDescriptionSet<TransferenciasView, TransferenciasViewModel> set = this.CreateBindingSet<TransferenciasView, TransferenciasViewModel>();
			// OneWay means view-model changes flow into the helpers only. The reverse path is the
			// OnExpandedChanged subscription in OnResume, which calls the view model's Set methods
			// explicitly.
			set.Bind(this).For(v => v.DestinoExpandedHelper).To(vm => vm.DestinoExpanded)
				.Mode(MvxBindingMode.OneWay);
			set.Bind(this).For(v => v.OrigenExpandedHelper).To(vm => vm.CuentaExpanded)
				.Mode(MvxBindingMode.OneWay);
			set.Bind(this).For(v => v.ImporteExpandedHelper).To(vm => vm.ImporteExpanded)
				.Mode(MvxBindingMode.OneWay);
			set.Bind(this).For(v => v.TipoTransferenciaExpandedHelper).To(vm => vm.TipoTransferenciaExpanded)
				.Mode(MvxBindingMode.OneWay);
			set.Bind(this).For(v => v.IsBusyVerificacionVop).To(vm => vm.IsBusyVerificacionVop);
			set.Apply();
			return view;
		}

		public override void OnResume()
		{
			base.OnResume();
			elOrigen.OnExpandedChanged += Expandable_OnExpandedChanged;
			elDestino.OnExpandedChanged += Expandable_OnExpandedChanged;
			elImporte.OnExpandedChanged += Expandable_OnExpandedChanged;
			elTipoTransferencia.OnExpandedChanged += Expandable_OnExpandedChanged;
		}

		public override void OnPause()
		{
			base.OnPause();
			// Removed after base.OnPause. Because each resume subscribes again, this removal keeps
			// exactly one subscription per layout.
			elOrigen.OnExpandedChanged -= Expandable_OnExpandedChanged;
			elDestino.OnExpandedChanged -= Expandable_OnExpandedChanged;
			elImporte.OnExpandedChanged -= Expandable_OnExpandedChanged;
			elTipoTransferencia.OnExpandedChanged -= Expandable_OnExpandedChanged;
		}

		private void Bt_Click(object sender, EventArgs e)
		{
			mKeyboardHandler.CloseSoftKeyboard(clearfocus: true);
		}

		private void Expandable_OnExpandedChanged(object sender, bool e)
		{
			// The sender is compared by reference to the four stored layouts, and a sender that
			// matches none is ignored. Example: collapsing elImporte raises the event with e =
			// false, so SetImporteExpanded(false) is called.
			if (sender == elOrigen)
			{
				ViewModel.SetOrigenExpanded(e);
			}
			else if (sender == elDestino)
			{
				ViewModel.SetDestinoExpanded(e);
			}
			else if (sender == elImporte)
			{
				ViewModel.SetImporteExpanded(e);
			}
			else if (sender == elTipoTransferencia)
			{
				ViewModel.SetTipoTransferenciaExpanded(e);
			}
		}
	}
}
