/*
 * Shows the new-payee form and mirrors the view model's validation flags onto three input fields:
 * cetIban, cetCuentaAbono and cetCodigoBic. Each field has a public boolean on this fragment that
 * MvvmCross binds to the matching view-model flag. Setting a flag swaps that field's background
 * between two drawable resources, 2131232341 when true and 2131232326 when false. OnCreateView
 * must find the three fields before applying the bindings, because the setters use them without
 * null checks.
 */
using System.Linq.Expressions;
using System.Runtime.Versioning;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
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
	[Register("torteza.droid.views.TransferenciasNuevoDestinatarioView")]
	public class TransferenciasNuevoDestinatarioView : BaseFragment<TransferenciasNuevoDestinatarioViewModel>
	{
		private CustomEditText cetCodigoBic;

		private CustomEditText cetCuentaAbono;

		private CustomEditText cetIban;

		/// <summary>
		/// These backing flags only record the last bound value; what the user sees is the
		/// background set on each field.
		/// </summary>
		private bool _EsErrorIban;

		private bool _EsErrorCuentaAbono;

		private bool _EsErrorBic;

		protected override int FragmentId => 2131560806;

		/// <summary>
		/// Example: the view model sets EsErrorIban to true, the binding calls this setter,
		/// _EsErrorIban becomes true and cetIban gets background 2131232341. A later false restores
		/// 2131232326, and repeating a value just reapplies the same background.
		/// </summary>
		public bool EsErrorIban
		{
			get
			{
				return _EsErrorIban;
			}
			set
			{
				_EsErrorIban = value;
				if (value)
				{
					cetIban.SetBackgroundResource(2131232341);
				}
				else
				{
					cetIban.SetBackgroundResource(2131232326);
				}
			}
		}

		public bool EsErrorCuentaAbono
		{
			get
			{
				return _EsErrorCuentaAbono;
			}
			set
			{
				_EsErrorCuentaAbono = value;
				if (value)
				{
					cetCuentaAbono.SetBackgroundResource(2131232341);
				}
				else
				{
					cetCuentaAbono.SetBackgroundResource(2131232326);
				}
			}
		}

		public bool EsErrorBic
		{
			get
			{
				return _EsErrorBic;
			}
			set
			{
				_EsErrorBic = value;
				if (value)
				{
					cetCodigoBic.SetBackgroundResource(2131232341);
				}
				else
				{
					cetCodigoBic.SetBackgroundResource(2131232326);
				}
			}
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = base.OnCreateView(inflater, container, savedInstanceState);
			// These lookups must come before set.Apply(), because applying the bindings can push
			// current view-model values straight into the setters, which would otherwise hit null
			// fields.
			cetIban = view.FindViewById<CustomEditText>(2131362075);
			cetCuentaAbono = view.FindViewById<CustomEditText>(2131362073);
			cetCodigoBic = view.FindViewById<CustomEditText>(2131362070);
			MvxFluentBindingDescriptionSet<TransferenciasNuevoDestinatarioView, TransferenciasNuevoDestinatarioViewModel> set = this.CreateBindingSet<TransferenciasNuevoDestinatarioView, TransferenciasNuevoDestinatarioViewModel>();
			// Bound to this fragment's own properties rather than to the edit texts, so each flag
			// change becomes a background swap in the setter.
			set.Bind(this).For(v => v.EsErrorIban).To(vm => vm.EsErrorIban);
			set.Bind(this).For(v => v.EsErrorCuentaAbono).To(vm => vm.EsErrorCuentaAbono);
			set.Bind(this).For(v => v.EsErrorBic).To(vm => vm.EsErrorBic);
			set.Apply();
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
